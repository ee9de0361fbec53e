namespace EmailDuplicateAnalyzer.Presenter
{
    using EmailDuplicateAnalyzer.Model;

    /// <summary>
    /// Presenter for the export options view; it only keeps the shared DuplicateManager it
    /// is given.
    /// </summary>
    internal class UserContExptOpt_Presenter
    {
        private DuplicateManager m_managerObj;

        public UserContExptOpt_Presenter(DuplicateManager p_managerObj)
        {
            this.m_managerObj = p_managerObj;
        }
    }
}
