/*
 * An empty form whose constructor only builds its designer components.
 */
using System.Windows.Forms;

namespace Legal.Launcher
{
    public partial class PopForm
    {
        public PopForm()
        {
            InitializeComponent();
        }
    }
}
