namespace PrinoVex.Gadgets
{
    /// <summary>
    /// The buttons of an alert. Information is an OK alert with the information icon.
    /// </summary>
    public enum Choice
    {
        OK,
        YesNo,
        Information
    }

    /// <summary>
    /// The icon of an alert.
    /// </summary>
    public enum IconType
    {
        Warning,
        INFORMATION
    }
}
