using System.Windows.Forms;

namespace PrileRex.Tests
{
    /// <summary>The ccd panel, loaded once in a window of its own, as the main window shows it for 光电组.</summary>
    static class Panels
    {
        private static ccdNameSpace.ccd ccd;

        public static ccdNameSpace.ccd Ccd()
        {
            if (ccd == null)
            {
                ccd = Ui.Run(() =>
                {
                    Form form = new Form { Width = 500, Height = 700 };
                    ccdNameSpace.ccd panel = new ccdNameSpace.ccd();
                    form.Controls.Add(panel);
                    form.Show();
                    return panel;
                });
                Ui.WaitFor(() => ccdNameSpace.ccdClass.ccdSolutionAdded, "the ccd panel to load");
            }
            return ccd;
        }
    }
}
