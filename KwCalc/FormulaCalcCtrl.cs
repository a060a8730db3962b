/*
 * Shows a folder of formula text files as a tree, evaluates the selected formula with NCalc and
 * hands the result to a COM host as an ActiveX control. CreateFormulaTree fills the tree from the
 * folder. Selecting a formula node reads its file, lists the parameter names NCalc finds and
 * raises RequestVarValue so the host can supply values by position. The run button parses each
 * value, evaluates, shows the result, stores it under the formula name through SetDropListData and
 * raises ReturnResult. m_strFormulaName carries the selected formula from selection to run, and
 * the registration functions add or remove the key that marks the class as a control.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using NCalc;

namespace KwCalc
{
	/// <summary>
	/// Every tree node's tag holds one of these; selection only reacts to eFormula nodes.
	/// </summary>
	internal enum ITEMTYPE { eRoot = 0, eFolder = 1, eFormula = 2 };

    /// <summary>
    /// The GUID and DispIds are the COM contract with hosts; changing either breaks existing
    /// callers.
    /// </summary>
    [ComVisible(true)]
    [Guid("97539d4c-21cc-409b-b950-15ea98c210cd")]
    public interface IKwCalcCtrlMethod
    {
        [DispId(1)] bool Visible { [DispId(1)] get; [DispId(1)] set; }
        [DispId(2)] void SetFormulaLibPath(string strFormulaLibPath);
        [DispId(3)] void CreateFormulaTree(string strFormulaLibPath);
        [DispId(4)] void SetCtrlSimpleStyle(bool bSimpleStyle);         //set whether the simple style or not
    }

    /// <summary>
    /// Hosts receive these events late-bound through IDispatch, so DispIds and signatures must stay
    /// fixed.
    /// </summary>
    [ComVisible(true), Guid("ef85b5c6-5aba-418c-8a2e-fdbc839d8ad8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IKwCalcCtrlEvent
    {
        [DispId(1)] void ReturnResult(string strResult);
        [DispId(2)] void RequestVarValue(ArrayList VarNameArray, ref ArrayList VarValueArray);
    }

    /// <summary>
    /// Each event in FormulaCalcCtrl uses the same name and signature as its IKwCalcCtrlEvent
    /// method, which is how ComSourceInterfaces routes it to COM hosts.
    /// </summary>
    public delegate void ReturnResultEventHandler(string strResult);
    public delegate void RequestVarValueEventHandler(ArrayList VarNameArray, ref ArrayList VarValueArray);

    /// <summary>
    /// Hosts create the control by this GUID and receive IKwCalcCtrlEvent through the .NET events of
    /// the same names.
    /// </summary>
    [ComVisible(true)]
    [Guid("8f7a57b1-2f82-4fed-96ba-a975e2250ae7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IKwCalcCtrlEvent))]
    public class FormulaCalcCtrl : UserControl, IKwCalcCtrlMethod
    {
        /// <summary>
        /// Raised after a successful run with the invariant-culture text of the result.
        /// </summary>
        public event ReturnResultEventHandler ReturnResult;
        /// <summary>
        /// Raised on each formula selection; if no handler is attached, the value cells stay empty.
        /// </summary>
        public event RequestVarValueEventHandler RequestVarValue;

        TreeView treeView_formula;
        TextBox textBox_formula;
        ListViewEx listView_var;
        Panel panel_run;
        TextBox textBox_result;
        Button button_run;

        /// <summary>
        /// Name of the formula whose expression is shown; its results are remembered under it.
        /// </summary>
        string m_strFormulaName;

        public FormulaCalcCtrl()
        {
            InitCtrl();
        }

        void InitCtrl()
        {
            this.treeView_formula = new TreeView();
            this.textBox_formula = new TextBox();
            this.listView_var = new ListViewEx();
            this.panel_run = new Panel();
            this.textBox_result = new TextBox();
            this.button_run = new Button();
            // 
            // treeView_formula
            // 
            this.treeView_formula.Name = "treeView_formula";
            this.treeView_formula.Dock = DockStyle.Left;
            this.treeView_formula.Width = 200;
            this.treeView_formula.HideSelection = false;
            this.treeView_formula.Sorted = true;
            this.treeView_formula.AfterSelect += new TreeViewEventHandler(this.treeView_formula_AfterSelect);
            // 
            // textBox_formula
            // 
            this.textBox_formula.Name = "textBox_formula";
            this.textBox_formula.Dock = DockStyle.Top;
            this.textBox_formula.Multiline = true;
            this.textBox_formula.ReadOnly = true;
            this.textBox_formula.Height = 60;
            // 
            // listView_var
            // 
            this.listView_var.Name = "listView_var";
            this.listView_var.Dock = DockStyle.Fill;
            this.listView_var.View = View.Details;
            this.listView_var.InitCtrl();
            // The column order fixes the sub-item indexes used throughout: 0 is the name, 1 the
            // type and 2 the value.
            this.listView_var.Columns.Add(Properties.Resources.String_var_name, 100, HorizontalAlignment.Left);
            this.listView_var.Columns.Add(Properties.Resources.String_var_type, 60, HorizontalAlignment.Left);
            this.listView_var.Columns.Add(Properties.Resources.String_var_value, 160, HorizontalAlignment.Left);
            // 
            // textBox_result
            // 
            this.textBox_result.Name = "textBox_result";
            this.textBox_result.Dock = DockStyle.Fill;
            this.textBox_result.ReadOnly = true;
            // 
            // button_run
            // 
            this.button_run.Name = "button_run";
            this.button_run.Dock = DockStyle.Right;
            this.button_run.Text = Properties.Resources.String_run;
            this.button_run.Click += new EventHandler(this.button_run_Click);
            // 
            // panel_run
            // 
            this.panel_run.Name = "panel_run";
            this.panel_run.Dock = DockStyle.Bottom;
            this.panel_run.Height = 24;
            // The same docking rule applies here: the result box is added before the button, so it
            // fills whatever the right-docked button leaves.
            this.panel_run.Controls.Add(this.textBox_result);
            this.panel_run.Controls.Add(this.button_run);

            // The control docked last is added first, so the variable list fills what is left.
            this.Controls.Add(this.listView_var);
            this.Controls.Add(this.textBox_formula);
            this.Controls.Add(this.panel_run);
            // The tree is added last, so it is docked first and takes the full height on the left;
            // the panel, the formula box and the list then share the rest.
            this.Controls.Add(this.treeView_formula);
            this.Size = new System.Drawing.Size(560, 320);
        }

        public void SetFormulaLibPath(string strFormulaLibPath)
        {
            CreateFormulaTree(strFormulaLibPath);
        }

        /// <summary>
        /// The folder is the root, each sub-folder a folder node and each *.txt file a formula named
        /// after the file, whose text is the expression.
        /// </summary>
        public void CreateFormulaTree(string strFormulaLibPath)
        {
            // The DirectoryInfo constructor does not check the folder; a missing folder throws
            // from GetDirectories only after the old tree is cleared and the new root added.
            DirectoryInfo dirInfo = new DirectoryInfo(strFormulaLibPath);

            treeView_formula.Nodes.Clear();
            TreeNode rootNode = AddNode(treeView_formula.Nodes, dirInfo.Name, ITEMTYPE.eRoot, dirInfo.FullName);
            AddFolderNodes(rootNode, dirInfo);
            rootNode.ExpandAll();
        }

        void AddFolderNodes(TreeNode node, DirectoryInfo dirInfo)
        {
            foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories())
            {
                // Recurses depth-first, so a folder's node exists before its contents are added;
                // the tree is Sorted, so folders and formulas end up ordered by name whatever the
                // insertion order.
                AddFolderNodes(AddNode(node.Nodes, subDirInfo.Name, ITEMTYPE.eFolder, subDirInfo.FullName), subDirInfo);
            }

            foreach (FileInfo fileInfo in dirInfo.GetFiles("*.txt"))
            {
                // A formula node keeps its containing folder, not its file path; for a file
                // circle.txt in folder F, the node text is "circle" and selection reopens
                // F\circle.txt.
                AddNode(node.Nodes, Path.GetFileNameWithoutExtension(fileInfo.Name), ITEMTYPE.eFormula, dirInfo.FullName);
            }
        }

        TreeNode AddNode(TreeNodeCollection nodes, string strName, ITEMTYPE eItemType, string strFolder)
        {
            FormulaCfgData cfgData = new FormulaCfgData();
            cfgData.eItemType = eItemType;
            cfgData.strFolder = strFolder;

            TreeNode node = nodes.Add(strName);
            node.Tag = cfgData;
            return node;
        }

        public void SetCtrlSimpleStyle(bool bSimpleStyle)
        {
            listView_var.SetCtrlSimpleStyle(bSimpleStyle);
        }

        void treeView_formula_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The cast holds because every node is created by AddNode with a FormulaCfgData tag.
            FormulaCfgData cfgData = (FormulaCfgData)e.Node.Tag;

            if (cfgData.eItemType != ITEMTYPE.eFormula)
            {
                return;
            }

            m_strFormulaName = e.Node.Text;
            // Trim drops surrounding blank lines and spaces, so the box and later runs see only
            // the expression.
            textBox_formula.Text = File.ReadAllText(Path.Combine(cfgData.strFolder, m_strFormulaName + ".txt")).Trim();
            // Old results and rows are cleared before parsing, so a syntax error leaves an empty
            // list with only the message.
            textBox_result.Text = "";
            listView_var.Items.Clear();

            ArrayList VarNameArray;
            try
            {
                VarNameArray = new ArrayList(new Expression(textBox_formula.Text).GetParameterNames());
            }
            catch (NCalc.Exceptions.NCalcException ex)
            {
                textBox_result.Text = ex.Message;
                return;
            }

            foreach (string strVarName in VarNameArray)
            {
                ListViewItem lvItem = listView_var.Items.Add(strVarName);
                // Both empty sub-items are added so every row has indexes 1 and 2 before they are
                // written.
                lvItem.SubItems.Add("");
                lvItem.SubItems.Add("");
            }

            // The list stays empty unless a handler fills it. With names a, b, c and host values
            // [2, 3.5], row a gets "2" typed int, b gets "3.5" typed double, and c keeps an empty
            // value.
            ArrayList VarValueArray = new ArrayList();
            if (RequestVarValue != null)
            {
                RequestVarValue(VarNameArray, ref VarValueArray);
            }

            // The host's values fill the value cells in the order of the names it was given.
            for (int i = 0; i < VarValueArray.Count && i < listView_var.Items.Count; i++)
            {
                // Formatting with the invariant culture matches GetVarValue's invariant parse, so
                // 3.5 round-trips as "3.5"; GetVarValue is called here only to set the type
                // column.
                listView_var.Items[i].SubItems[2].Text = Convert.ToString(VarValueArray[i], CultureInfo.InvariantCulture);
                GetVarValue(listView_var.Items[i]);
            }
        }

        /// <summary>
        /// A value is handed on as int, double or string, as its text reads, and the type column
        /// shows which.
        /// </summary>
        object GetVarValue(ListViewItem lvItem)
        {
            string strValue = lvItem.SubItems[2].Text;
            int nValue;
            double dValue;

            // int is tried before double. "42" becomes int; "42.0", "1e3" and "3000000000" (too
            // large for int) become double; "abc" and the empty text stay string.
            if (int.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue))
            {
                lvItem.SubItems[1].Text = Properties.Resources.String_type_int;
                return nValue;
            }
            if (double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
            {
                lvItem.SubItems[1].Text = Properties.Resources.String_type_double;
                return dValue;
            }
            lvItem.SubItems[1].Text = Properties.Resources.String_type_string;
            return strValue;
        }

        void button_run_Click(object sender, EventArgs e)
        {
            string strResult;

            try
            {
                // The expression is rebuilt from the shown text on every run, with one parameter
                // per row named by the row text.
                Expression expr = new Expression(textBox_formula.Text);

                foreach (ListViewItem lvItem in listView_var.Items)
                {
                    // Each value cell is reread at run time, and its type column is refreshed as a
                    // side effect.
                    expr.Parameters[lvItem.Text] = GetVarValue(lvItem);
                }
                // Invariant formatting keeps the result text independent of the machine's culture,
                // so a double 0.5 is always "0.5".
                strResult = Convert.ToString(expr.Evaluate(), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // Nothing is remembered or returned for a formula that cannot be evaluated.
                textBox_result.Text = ex.Message;
                return;
            }

            textBox_result.Text = strResult;
            // The result is stored only after it is shown, and only on success, keyed by the
            // formula selected last.
            listView_var.SetDropListData(m_strFormulaName, strResult);

            // ReturnResult is raised last, after the result is displayed and stored.
            if (ReturnResult != null)
            {
                ReturnResult(strResult);
            }
        }

        [ComRegisterFunction]
        static void RegisterClass(string strKey)
        {
            // Called during COM registration with the class's registry key; unregistration passes
            // the same key with false.
            MarkAsControl(strKey, true);
        }

        [ComUnregisterFunction]
        static void UnregisterClass(string strKey)
        {
            MarkAsControl(strKey, false);
        }

        /// <summary>
        /// The registration tool passes the class's key as "HKEY_CLASSES_ROOT\CLSID\{guid}"; its
        /// Control sub-key tells hosts that the class is an ActiveX control.
        /// </summary>
        static void MarkAsControl(string strKey, bool bMark)
        {
            try
            {
                // Stripping the prefix turns "HKEY_CLASSES_ROOT\CLSID\{guid}" into a path relative
                // to ClassesRoot, opened writable. Any failure here, including a key that does not
                // open, is reported through the catch below.
                using (RegistryKey classKey = Registry.ClassesRoot.OpenSubKey(strKey.Replace(@"HKEY_CLASSES_ROOT\", ""), true))
                {
                    if (bMark)
                    {
                        // Only the sub-key's existence matters, so the handle CreateSubKey returns
                        // is closed at once.
                        classKey.CreateSubKey("Control").Close();
                    }
                    else
                    {
                        // Passing false means unregistering a class that has no Control sub-key
                        // does not throw.
                        classKey.DeleteSubKey("Control", false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Wrapping the failure in ComRegistrationException passes the key and the inner
                // error back to the registration tool.
                throw new ComRegistrationException("Cannot change the control mark of " + strKey, ex);
            }
        }
    }
}
