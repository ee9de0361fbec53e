using System.Collections.Generic;
using System.Windows.Forms;
using EmailDuplicateAnalyzer.Common;
using EmailDuplicateAnalyzer.Model;
using EmailDuplicateAnalyzer.View;

namespace EmailDuplicateAnalyzer
{
    /// <summary>
    /// Switches the container form between screen controls, creating each named screen at most once
    /// and reusing it afterward.
    /// </summary>
    internal class ViewManager
    {
        #region Constant
        /// <summary>
        /// Names accepted by LoadView; any other name creates no control and leaves the form
        /// unchanged.
        /// </summary>
        public const string ANALYSIS_STATUS_SCREEN = "AnalysisStatus";
        public const string EXPORT_STATUS_SCREEN = "ExportStatus";
        public const string SELECT_FILE_SCREEN = "SelectFile";
        #endregion
        #region Variable
        /// <summary>
        /// Created screens keyed by view name, so returning to a screen shows the same instance
        /// with its state intact.
        /// </summary>
        private static Dictionary<string, UserControl> viewCollection;
        private static MainForm_View ContainerForm;
        /// <summary>
        /// A single DTO instance is passed to every screen the switch creates.
        /// </summary>
        private static ViewDTO dtoObj;
        #endregion
        static ViewManager()
        {
            viewCollection = new Dictionary<string, UserControl>();
            dtoObj = new ViewDTO();
        }

        /// <summary>
        /// Call this before LoadView shows any control, because LoadView calls ContainerForm
        /// directly.
        /// </summary>
        public static void SetContainerForm(MainForm_View p_Container)
        {
            ContainerForm = p_Container;
        }

        public static void LoadView(string p_strViewName, DuplicateManager p_managerObj)
        {
            UserControl objControl = null;

            // On a repeat request the cached control is reused and p_managerObj is ignored.
            if (viewCollection.ContainsKey(p_strViewName))
            {
                objControl = viewCollection[p_strViewName];
            }
            else
            {
                switch (p_strViewName)
                {
                    case SELECT_FILE_SCREEN:
                        objControl = new UserControlSelFile_View(dtoObj, p_managerObj);
                        break;
                    case ANALYSIS_STATUS_SCREEN:
                        objControl = new UserContStatus_View(dtoObj, p_managerObj);
                        break;
                    case EXPORT_STATUS_SCREEN:
                        objControl = new ExportStatus_View(dtoObj, p_managerObj);
                        break;
                }

                // An unknown name leaves objControl null, so nothing is cached or shown.
                if (objControl != null)
                {
                    viewCollection.Add(p_strViewName, objControl);
                }
            }
            if (objControl != null)
            {
                ContainerForm.LoadUserControl(objControl);
            }
        }
    }
}
