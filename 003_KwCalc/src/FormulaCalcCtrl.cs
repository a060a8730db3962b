using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace KwCalc
{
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
}
