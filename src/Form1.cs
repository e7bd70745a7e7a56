/*
 * Reads a data set, a network shape and training settings from the form, then runs leave-one-out
 * evaluation of a fully connected sigmoid network with one output node and no biases. Done_Click
 * calls DoneButton to parse the boxes into fields, then Create to build the layers with random
 * whole-number weights. Then, for each sample in turn, it calls Train on the others and Test on
 * that one. Train and Test share the Layers weights; Test appends inputs and weights to PrintAll
 * and tallies Classified or UnClassified. The report and the accuracy are then shown in a Form2
 * window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Momenteum_Neural_Network
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One non-blank line of the data set: every number but the last is an input, and the last
        /// is Desired.
        /// </summary>
        public class Data
        {
            public List<double> Inputs = new List<double>();
            public double Desired;
            
        }

        /// <summary>
        /// One Form2 is reused across runs until the user closes it, which disposes it; the next
        /// run then makes a new one. Each run overwrites its text boxes before showing it again.
        /// </summary>
        Form2 F2=new Form2();
        
        /// <summary>
        /// Replaced by DoneButton on each run; its order decides which sample each held-out round
        /// tests.
        /// </summary>
        List<Data> MyData=new List<Data>();
        int NumberOfHiddenLayers = 0;
        /// <summary>
        /// Taken from the last non-blank data line, and Create sizes the input layer by it.
        /// </summary>
        int NumberOfNodesInInputLayer = 0;
        /// <summary>
        /// Node count of each hidden layer in order; NodesLayers[k-1] sizes Layers[k].
        /// </summary>
        List<int> NodesLayers = new List<int>();
        double Momenteum = 0;
        double LearningRate = 0;
        /// <summary>
        /// Compared with one sample's squared error, not with a mean: a sample under it counts as
        /// passing, and its weights are left alone.
        /// </summary>
        double MSE = 0;
        double ErrorSquared = 0;
        /// <summary>
        /// Index of the sample held out in the current round; -1 before a run starts.
        /// </summary>
        int ForTesting = -1;
        /// <summary>
        /// Consecutive samples whose squared error was under MSE; any weight update resets it to 0.
        /// </summary>
        int Counter = 0;
        /// <summary>
        /// -1 until a value is parsed. Training stops once Iterations reaches it, so a limit of 0 or
        /// below stops it after the first sample.
        /// </summary>
        int UserIterations = -1;
        /// <summary>
        /// Weight updates in the current round; samples under MSE are not counted.
        /// </summary>
        int Iterations = 0;
        /// <summary>
        /// Held-out tests over all rounds of one run; Accuracy is Classified over their sum.
        /// </summary>
        int Classified = 0;
        int UnClassified = 0;
        double Accuracy = 0;
        bool isDone=false;
        bool ButtonDone = false;
        /// <summary>
        /// Report text that Test builds over all rounds; appending to null starts from empty text.
        /// </summary>
        string PrintAll = null;
        /// <summary>
        /// A neuron. Net is the weighted input sum and sNet the sigmoid output; for input nodes,
        /// sNet is the raw input. Error is the backpropagated delta, and Weight[k] leads to node k
        /// of the next layer. WeightChange[k] is the last change to Weight[k].
        /// </summary>
        public class Node
        {
            public double Net;
            public double Error;
            public double sNet;
            public Layer NextLayer;
            public List<double> Weight = new List<double>();
            public List<double> WeightChange = new List<double>();

        }
        public class Layer
        {
            public List<Node> Nodes = new List<Node>();
        }
        /// <summary>
        /// Index 0 is the input layer and the last index holds the single output node, with the
        /// hidden layers in between.
        /// </summary>
        List<Layer> Layers = new List<Layer>();
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds NumberOfHiddenLayers + 2 layers, links each non-output node to every node of the
        /// next layer, and sets each weight to a random whole number from 0 to 4, since Next
        /// excludes its upper bound. WeightChange starts at 0, so the first update has no momentum
        /// term. Example: 2 inputs and hidden sizes 3 2 give layers of 2, 3, 2 and 1 nodes, and
        /// each input node holds 3 weights.
        /// </summary>
        void Create()
        {
            Layers = new List<Layer>();
            Node N = new Node();
            Random r=new Random();
            for (int i = 0; i < NumberOfHiddenLayers+2; i++)
            {
                Layers.Add(new Layer());
            }
            for (int i = 0; i < NumberOfNodesInInputLayer; i++)
            {
                 N=new Node();
                N.Net = 0;
                N.Error = 0;
                N.sNet = 0;
                 Layers[0].Nodes.Add(N);
            }
            for (int k = 1; k < NumberOfHiddenLayers+1; k++)
            {
                for (int i = 0; i < NodesLayers[k-1]; i++)
                {
                     N=new Node();
                    N.Net = 0;
                    N.Error = 0;
                    N.sNet = 0;
                    Layers[k].Nodes.Add(N);
                }
            }
            // One output node only; Train and Test read just Nodes[0] of the last layer.
            N= new Node();
            N.Net= 0;
            N.Error = 0;
            N.sNet = 0;
            Layers[Layers.Count - 1].Nodes.Add(N);

            // Links layers 0 through H-1 to their next layer, with one Weight and one WeightChange
            // entry per node of that next layer.
            for (int j = 0; j < NumberOfHiddenLayers; j++)
            {
                for (int i = 0; i < Layers[j].Nodes.Count; i++)
                {
                    Layers[j].Nodes[i].NextLayer = Layers[j + 1];
                    for (int k = 0; k < Layers[j + 1].Nodes.Count; k++)
                    {
                        Layers[j].Nodes[i].Weight.Add(r.Next(0,5));
                        Layers[j].Nodes[i].WeightChange.Add(0);
                    }
                } 
            }
                // Layer Count-2 is the last hidden layer, and this links it to the output node.
                for (int i = 0; i < Layers[Layers.Count - 2].Nodes.Count; i++)
                {
                    Layers[Layers.Count - 2].Nodes[i].NextLayer = Layers[Layers.Count - 1];
                    for (int k = 0; k < Layers[Layers.Count - 1].Nodes.Count; k++)
                    {
                        Layers[Layers.Count - 2].Nodes[i].Weight.Add(r.Next(0, 5));
                        Layers[Layers.Count - 2].Nodes[i].WeightChange.Add(0);
                    }
                }

        }
        /// <summary>
        /// Runs the samples in order, pass after pass, until the stop test sets isDone; the break
        /// ends the pass, and the while test then ends the loop.
        /// </summary>
        void Train()
        {
            while (!isDone)
            {

                for (int i = 0; i < MyData.Count; i++)
                {

                    // Skips the held-out sample by moving to the next one, or wraps to 0 when it
                    // is last. With a single sample the wrap lands on the same index, so that
                    // sample is trained on.
                    if (i == ForTesting)
                    {
                        if (i + 1 == MyData.Count)
                            i = 0;
                        else
                            i++;
                    }
                    // Input nodes pass their raw values on: Net and sNet both hold the input.
                    for (int j = 0; j < MyData[i].Inputs.Count; j++)
                    {
                        Layers[0].Nodes[j].Net = MyData[i].Inputs[j];
                        Layers[0].Nodes[j].sNet = MyData[i].Inputs[j];
                    }
                    // Each node's Net is the sum of the previous layer's sNet times Weight[k],
                    // with no bias; sNet is the sigmoid of Net, so a Net of 0 gives 0.5.
                    for (int j = 0; j < Layers.Count - 1; j++)
                    {
                        for (int k = 0; k < Layers[j + 1].Nodes.Count; k++)
                        {
                            Layers[j + 1].Nodes[k].Net = 0;
                            Layers[j + 1].Nodes[k].sNet = 0;
                            for (int l = 0; l < Layers[j].Nodes.Count; l++)
                            {
                                Layers[j + 1].Nodes[k].Net = Layers[j].Nodes[l].sNet * Layers[j].Nodes[l].Weight[k] + Layers[j + 1].Nodes[k].Net;
                            }
                            Layers[j + 1].Nodes[k].sNet = 1 / (1 + Math.Exp(-Layers[j + 1].Nodes[k].Net));
                        }
                    }

                    // Squared error of the single output; for example, Desired 1 and output 0.8
                    // give 0.04, which is under an MSE of 0.05.
                    ErrorSquared = (MyData[i].Desired - Layers[Layers.Count - 1].Nodes[0].sNet) * (MyData[i].Desired - Layers[Layers.Count - 1].Nodes[0].sNet);

                    if (ErrorSquared < MSE)
                        Counter++;
                    else
                    {
                        Iterations++;
                        Counter = 0;
                        // Deltas run from the output back to layer 1, since each layer's delta
                        // needs the next layer's. The input layer gets none.
                        for (int j = Layers.Count - 1; j >0 ; j--)
                        {
                            if (j == Layers.Count - 1)
                            {
                                // Output delta; for example, output 0.8 and Desired 1 give 0.8 *
                                // 0.2 * 0.2 = 0.032.
                                Layers[j].Nodes[0].Error = Layers[j].Nodes[0].sNet * (1 - Layers[j].Nodes[0].sNet) * (MyData[i].Desired - Layers[j].Nodes[0].sNet);
                            }
                            else
                            {
                                double sum;
                                for (int k = 0; k < Layers[j].Nodes.Count; k++)
                                {
                                    sum = 0;

                                    // Starts as the sigmoid slope sNet * (1 - sNet), then is
                                    // multiplied by the sum of the node's outgoing weights times
                                    // the next layer's deltas.
                                    Layers[j].Nodes[k].Error = Layers[j].Nodes[k].sNet * (1 - Layers[j].Nodes[k].sNet);
                                    for (int l = 0; l < Layers[j + 1].Nodes.Count; l++)
                                    {
                                        sum = Layers[j].Nodes[k].Weight[l] * Layers[j + 1].Nodes[l].Error + sum;
                                    }
                                    Layers[j].Nodes[k].Error = Layers[j].Nodes[k].Error * sum;
                                }
                            }

                        }
                        // Weights change only after every delta is computed, so backpropagation
                        // used the old weights. The change is Momenteum * last change + LearningRate
                        // * sNet * delta, and it is added to the old weight.
                        for (int j = 0; j < Layers.Count - 1; j++)
                        {
                            for (int k = 0; k < Layers[j].Nodes.Count; k++)
                            {
                                for (int l = 0; l < Layers[j + 1].Nodes.Count; l++)
                                {
                                    Layers[j].Nodes[k].WeightChange[l] = Momenteum * Layers[j].Nodes[k].WeightChange[l] + LearningRate * Layers[j].Nodes[k].sNet * Layers[j + 1].Nodes[l].Error;
                                    Layers[j].Nodes[k].Weight[l] = Layers[j].Nodes[k].Weight[l] + Layers[j].Nodes[k].WeightChange[l];
                                }
                            }
                        }
                    }
                    // Stops after MyData.Count - 1 consecutive samples are under MSE, which is all
                    // but the held-out one, so a lone sample stops at once. It also stops when
                    // Iterations reaches the user limit.
                    if (Counter >= MyData.Count - 1 || Iterations >= UserIterations)
                    {
                        isDone = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same forward pass as Train on the held-out sample with the weights Train left,
        /// logging each input and weight into PrintAll. The header for a layer pair is written once
        /// per target node.
        /// </summary>
        void Test()
        {
            PrintAll += "Final weights for this tested sample ";
            for (int j = 0; j < MyData[ForTesting].Inputs.Count; j++)
            {
                Layers[0].Nodes[j].Net = MyData[ForTesting].Inputs[j];
                Layers[0].Nodes[j].sNet = MyData[ForTesting].Inputs[j];
                PrintAll += "Input " + (j + 1) + ": " + Layers[0].Nodes[j].Net + ", ";
            }
            PrintAll += "\r\n";
            for (int j = 0; j < Layers.Count - 1; j++)
            {
                for (int k = 0; k < Layers[j + 1].Nodes.Count; k++)
                {
                    Layers[j + 1].Nodes[k].Net = 0;
                    Layers[j + 1].Nodes[k].sNet = 0;
                    PrintAll += "Weights from Layer " + j + " to Layer " + (j + 1) + ":\r\n";
                    for (int l = 0; l < Layers[j].Nodes.Count; l++)
                    {
                        Layers[j + 1].Nodes[k].Net += Layers[j].Nodes[l].sNet * Layers[j].Nodes[l].Weight[k];
                        PrintAll += "Weight from node " + (l + 1) + " to node " + (k + 1) + ": " + Layers[j].Nodes[l].Weight[k] + "\r\n";
                    }
                    Layers[j + 1].Nodes[k].sNet = 1 / (1 + Math.Exp(-Layers[j + 1].Nodes[k].Net));
                }
                PrintAll += "\r\n";
            }
            // Convert.ToInt32 rounds to nearest with ties to even, so 0.73 gives 1 and exactly 0.5
            // gives 0. A sigmoid output rounds to 0 or 1, so only those Desired values can match.
            int ToBeClassified = Convert.ToInt32(Layers[Layers.Count - 1].Nodes[0].sNet);

            // A match with the held-out sample's own Desired value counts as classified.
            if (ToBeClassified == MyData[ForTesting].Desired)
                Classified++;
            else
                UnClassified++;
        }
        /// <summary>
        /// Parses the data set and the four setting boxes into fields. Each box is checked even
        /// after an earlier failure, so every bad box shows its own message. ButtonDone becomes
        /// true only when all four settings parsed.
        /// </summary>
        public void DoneButton()
        {
            PrintAll = null;
            ButtonDone = false;
            int Done = 1;
            MyData = new List<Data>();
            NodesLayers = new List<int>();
            double parsed = 0;
            for (int i = 0; i < InputsLBox.Lines.Length; i++)
            {
                // A blank line, such as the one after a final newline, holds no sample.
                string line = InputsLBox.Lines[i].Trim();
                if (line == "")
                    continue;
                string[] t = Regex.Split(line, @"\s{1,}");
                NumberOfNodesInInputLayer = t.Length - 1;
                Data D = new Data();
                for (int j = 0; j < NumberOfNodesInInputLayer; j++)
                {
                    D.Inputs.Add(double.Parse(t[j]));
                }
                D.Desired = double.Parse(t[t.Length - 1]);
                MyData.Add(D);
            }
            // Each number is one hidden layer's node count, so 3 2 gives two hidden layers of 3
            // and 2 nodes.
            string[] s = Regex.Split(HiddenBox.Text.Trim(), @"\s{1,}");
            NumberOfHiddenLayers = s.Length;
            for (int i = 0; i < s.Length; i++)
            {
                NodesLayers.Add(int.Parse(s[i]));
            }
            if ((double.TryParse(MomenteumBox.Text, out parsed)))
            {
                Momenteum = parsed;
            }
            else
            {
                MessageBox.Show("Please Enter Double For Momenteum");
                Done = 0;
            }
            if ((double.TryParse(LearningRateBox.Text, out parsed)))
            {
                LearningRate = parsed;
            }
            else
            {
                MessageBox.Show("Please Enter Double For Learning Rate");
                Done = 0;
            }
            if ((double.TryParse(MSEBox.Text, out parsed)))
            {

                MSE = parsed;

            }
            else
            {
                MessageBox.Show("Please Enter Double For Mean Square Error");
                Done = 0;
            }
            int parsedInt = 0;
            if ((int.TryParse(IterationsBox.Text, out parsedInt)))
            {

                UserIterations = parsedInt;

            }
            else
            {
                MessageBox.Show("Please Enter Integer For Number Of Iterations");
                Done = 0;
            }
            if (Done == 1)
                ButtonDone = true;
        }
        /// <summary>
        /// Counters are reset before each run, and the training counters before each held-out
        /// round. Create runs once, so each held-out round starts from the weights left by the
        /// previous round.
        /// </summary>
        private void Done_Click(object sender, EventArgs e)
        {
            ForTesting = -1;
            UserIterations = -1;
            Classified = 0;
            UnClassified = 0;
            Accuracy = 0;
            DoneButton();
            if (!ButtonDone)
                return;
            ButtonDone = false;
            Create();
            // Leave-one-out: each sample is held out once while the rest train the shared weights,
            // then it is tested.
            for (int i = 0; i < MyData.Count; i++)
            {
                ForTesting = i;
                Counter = 0;
                Iterations = 0;
                isDone = false;
                Train();
                Test();

            }
            // With no data lines the loop never runs, and this is 0.0 / 0, which gives NaN.
            Accuracy = (double)Classified / (Classified + UnClassified);
            if (F2.IsDisposed)
                F2 = new Form2();
            F2.WeightsBox.Text=PrintAll;
            F2.AccuracyBox.Text="Accuracy = Classified / (Classified + UnClassified) = " + Classified + "/ (" + Classified + "+" + UnClassified + ") = " + Accuracy;
            F2.Show();
        }
    }
}
