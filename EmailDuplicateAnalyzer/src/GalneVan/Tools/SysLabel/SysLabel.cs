namespace GalneVan.Tools.SysLabel
{
    /// <summary>
    /// Класс кастомизированного Label 
    /// </summary>
    public class SysLabel : System.Windows.Forms.Label
    {
        /// <summary>
        /// Конструктор класса
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SysLabel()
        {
        }
    }
}
