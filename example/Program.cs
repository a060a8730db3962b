/*
 * Runs a window that hosts the formula control and acts as its host. Command-line arguments are
 * read first: name=value pairs become the variable values, "--full" turns off the simple style,
 * and any other argument becomes the formula library folder. The control is then given its event
 * handlers, folder and style before it is added to the form. While the window runs, the control
 * asks this host for variable values and gets them from the stored pairs, and each result it
 * returns is printed to the console.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using KwCalc;

namespace KwCalcExample
{
    /// <summary>
    /// Does a COM host's part and no more: holds the control, hands it the formula library and the
    /// style, answers its requests for variable values and prints each result it returns.
    /// Arguments: [formula library folder] [--full] [name=value ...]
    /// </summary>
    public class HostForm : Form
    {
        /// <summary>
        /// Filled from name=value arguments; if a name is given twice, the later value overwrites
        /// the earlier one.
        /// </summary>
        Dictionary<string, string> m_varValues = new Dictionary<string, string>();

        public HostForm(string[] args)
        {
            string strFormulaLibPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormulaLib");
            bool bSimpleStyle = true;

            foreach (string strArg in args)
            {
                int nPos = strArg.IndexOf('=');

                // A position above zero needs at least one character before '=', so "=5" (position
                // 0) is taken as the library folder. "width=3" stores width → "3", and "a=b=c"
                // stores a → "b=c".
                if (nPos > 0)
                {
                    m_varValues[strArg.Substring(0, nPos)] = strArg.Substring(nPos + 1);
                }
                else if (strArg == "--full")
                {
                    bSimpleStyle = false;
                }
                else
                {
                    // If several such arguments are given, the last one wins.
                    strFormulaLibPath = strArg;
                }
            }

            FormulaCalcCtrl calcCtrl = new FormulaCalcCtrl();
            calcCtrl.Dock = DockStyle.Fill;
            calcCtrl.RequestVarValue += new RequestVarValueEventHandler(this.calcCtrl_RequestVarValue);
            // Each result is printed as its own console line.
            calcCtrl.ReturnResult += new ReturnResultEventHandler(Console.WriteLine);
            calcCtrl.SetFormulaLibPath(strFormulaLibPath);
            calcCtrl.SetCtrlSimpleStyle(bSimpleStyle);

            this.Text = "KwCalc";
            this.Size = new System.Drawing.Size(640, 400);
            this.Controls.Add(calcCtrl);
        }

        /// <summary>
        /// Appends one value per requested name, in the same order. A name with no argument gets
        /// the null that TryGetValue leaves behind, so the positions still match the names.
        /// </summary>
        void calcCtrl_RequestVarValue(ArrayList VarNameArray, ref ArrayList VarValueArray)
        {
            foreach (string strVarName in VarNameArray)
            {
                string strValue;
                m_varValues.TryGetValue(strVarName, out strValue);
                VarValueArray.Add(strValue);
            }
        }

        /// <summary>
        /// Windows Forms and hosted COM controls need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new HostForm(args));
        }
    }
}
