namespace PelnoLin
{
    using System.Windows.Forms;

    /// <summary>
    /// Detail panel shown by EditTemplateForm while no tree node is selected; it has no fields.
    /// </summary>
    public class Root_panel : UserControl
    {
        public Root_panel()
        {
            base.Name = "Root_panel";
        }
    }
}
