/*
 * Shows the weights report and accuracy text that Form1 fills in.
 */
using System.Windows.Forms;
namespace Momenteum_Neural_Network
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }
    }
}
