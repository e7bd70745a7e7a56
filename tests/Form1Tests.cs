using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Momenteum_Neural_Network.Tests
{
    /// <summary>
    /// Drives the real Form1 the way a user does: fills its boxes, presses Done and reads Form2.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        static readonly string[] Xor = { "0 0 0", "0 1 1", "1 0 1", "1 1 0" };
        const string Sample = "Final weights for this tested sample ";

        static void Fill(Form1 form)
        {
            form.InputsLBox.Lines = Xor;
            form.Controls["HiddenBox"].Text = "2";
            form.Controls["MomenteumBox"].Text = "1";
            form.Controls["LearningRateBox"].Text = "0.5";
            form.Controls["MSEBox"].Text = "0.01";
            form.Controls["IterationsBox"].Text = "1000";
        }

        static void PressDone(Form1 form)
        {
            ((Button)form.Controls["Done"]).PerformClick();
        }

        static Form2 Results()
        {
            return (Form2)Application.OpenForms["Form2"];
        }

        /// <summary>
        /// The report text split into one block for each tested sample.
        /// </summary>
        static string[] Blocks(string weights)
        {
            return weights.Split(new[] { Sample }, StringSplitOptions.RemoveEmptyEntries);
        }

        static Form1 ShowForm1()
        {
            Form1 form = new Form1();
            form.Show();
            Fill(form);
            return form;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
        }

        [Fact]
        public void MainOpensForm1AndDoneReportsEveryHeldOutSample()
        {
            string weights = null;
            string accuracy = null;
            Exception failure = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                Form1 form = (Form1)Application.OpenForms["Form1"];
                try
                {
                    Fill(form);
                    PressDone(form);
                    weights = Results().WeightsBox.Text;
                    accuracy = Results().AccuracyBox.Text;
                    Results().Close();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                form.Close();
            };
            timer.Start();
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();

            Assert.Null(failure);
            string[] blocks = Blocks(weights);
            Assert.Equal(4, blocks.Length);
            for (int i = 0; i < Xor.Length; i++)
            {
                string[] t = Xor[i].Split(' ');
                Assert.StartsWith("Input 1: " + t[0] + ", Input 2: " + t[1] + ", \r\n", blocks[i]);
            }
            // Layer 2 holds a single output node, so every weight into it goes to node 1.
            string intoOutput = blocks[0].Substring(blocks[0].IndexOf("Weights from Layer 1 to Layer 2:"));
            Assert.Equal(2, intoOutput.Split('\n').Count(l => l.StartsWith("Weight from node ")));
            Assert.Contains("Weight from node 1 to node 1: ", intoOutput);
            Assert.Contains("Weight from node 2 to node 1: ", intoOutput);
            // Each tested sample counts once, as classified or not.
            Match counts = Regex.Match(accuracy, @"^Accuracy = Classified / \(Classified \+ UnClassified\) = (\d)/ \(\1\+(\d)\) = ");
            Assert.True(counts.Success, accuracy);
            Assert.Equal(4, int.Parse(counts.Groups[1].Value) + int.Parse(counts.Groups[2].Value));
        }

        // Both samples have input 0, so each round trains toward the other sample's target, ending
        // on other weights than the round before, and misses the held-out one. Blank lines and
        // spaces at either end of a line or of the hidden sizes are passed over.
        [Theory]
        [InlineData("0 0\r\n0 1", "2")]
        [InlineData(" 0 0 \r\n0  1 \r\n", "2 ")]
        public void HeldOutSampleCountsAgainstItsOwnTarget(string data, string hidden)
        {
            Form1 form = ShowForm1();
            form.InputsLBox.Text = data;
            form.Controls["HiddenBox"].Text = hidden;
            form.Controls["MomenteumBox"].Text = "0.5";
            PressDone(form);

            string[] blocks = Blocks(Results().WeightsBox.Text);
            Assert.Equal(2, blocks.Length);
            Assert.NotEqual(blocks[0], blocks[1]);
            Assert.Equal("Accuracy = Classified / (Classified + UnClassified) = 0/ (0+2) = 0", Results().AccuracyBox.Text);
        }

        [Fact]
        public void MomentumBelowOneKeepsWhatTrainingLearned()
        {
            Form1 form = ShowForm1();
            // Weights start at 0 to 4, so the output starts at 0.5 or above. Bringing it under 0.1
            // needs a weight into the output node below -1.
            form.InputsLBox.Lines = new[] { "1 0", "1 0" };
            form.Controls["MomenteumBox"].Text = "0.5";
            PressDone(form);

            IEnumerable<double> weights = Results().WeightsBox.Text.Split('\n').Where(l => l.StartsWith("Weight from node ")).Select(l => double.Parse(l.Substring(l.IndexOf(": ") + 2)));
            Assert.True(weights.Min() < -1, Results().WeightsBox.Text);
        }

        [Fact]
        public void OneSampleIsTestedWithoutHanging()
        {
            Form1 form = ShowForm1();
            // The output starts at 0.5 or above, so the only sample is already under this error.
            form.InputsLBox.Lines = new[] { "1 1" };
            form.Controls["MSEBox"].Text = "0.5";
            PressDone(form);

            Assert.Single(Blocks(Results().WeightsBox.Text));
        }

        [Theory]
        [InlineData("MomenteumBox", "x", "Please Enter Double For Momenteum")]
        [InlineData("LearningRateBox", "x", "Please Enter Double For Learning Rate")]
        [InlineData("MSEBox", "x", "Please Enter Double For Mean Square Error")]
        [InlineData("IterationsBox", "1.5", "Please Enter Integer For Number Of Iterations")]
        public void WrongEntryNamesItsBoxAndTrainsNothing(string box, string entry, string message)
        {
            Form1 form = ShowForm1();
            form.Controls[box].Text = entry;
            List<string> shown = new List<string>();
            // MessageBox.Show blocks Done_Click; this timer ticks inside its loop and closes it.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is Form1 || f is Form2)
                        continue;
                    // Mono's MessageBox keeps its message in this field.
                    shown.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            PressDone(form);
            timer.Dispose();

            Assert.Equal(new[] { message }, shown);
            Assert.Null(Results());
        }

        [Fact]
        public void DoneAgainShowsTheNewRunInTheOneResultsWindow()
        {
            Form1 form = ShowForm1();
            PressDone(form);
            Form2 first = Results();

            // A third hidden node shows that the open window took the new run.
            form.Controls["HiddenBox"].Text = "3";
            PressDone(form);
            Assert.Single(Application.OpenForms.OfType<Form2>());
            Assert.Same(first, Results());
            Assert.Contains("Weight from node 2 to node 3: ", first.WeightsBox.Text);

            // The user closes the results window, then presses Done again.
            first.Close();
            PressDone(form);
            Form2 again = Results();
            Assert.NotNull(again);
            Assert.True(again.Visible);
            Assert.Equal(4, Blocks(again.WeightsBox.Text).Length);
            Assert.StartsWith("Accuracy = ", again.AccuracyBox.Text);
        }
    }
}
