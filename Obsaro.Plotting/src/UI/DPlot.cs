namespace Obsaro.Plotting.UI
{
    using System.Windows.Forms;
    using Solvonex.Instrumentation.Plotting;

    /// <summary>
    /// The plot of the SignalControl. The left and right arrow keys reach its KeyPress handlers
    /// as the characters FAKE_LEFT_ARROW and FAKE_RIGHT_ARROW, which jog the data cursor.
    /// </summary>
    public class DPlot : Plot
    {
        public const char FAKE_LEFT_ARROW = '\uE000';
        public const char FAKE_RIGHT_ARROW = '\uE001';

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right))
            {
                OnKeyPress(new KeyPressEventArgs(e.KeyCode == Keys.Right ? FAKE_RIGHT_ARROW : FAKE_LEFT_ARROW));
                e.Handled = true;
            }
        }
    }
}
