using System.Runtime.InteropServices;


namespace CAN3_Monitor
{
    static class Program
    {
        static public CAN3_Monitor.Form1 frm = new CAN3_Monitor.Form1();

    }


    internal sealed class Formula_Parser
    {
        [DllImport("MathsFormula.dll", EntryPoint = "FormulaParserLib_SetFormula", ExactSpelling = true,
        CharSet = CharSet.Ansi, SetLastError = true)]

        public static extern int FormulaParserLib_SetFormula([MarshalAs(UnmanagedType.VBByRefStr)] ref string formula);

        [DllImport("MathsFormula.dll", EntryPoint = "FormulaParserLib_IsValid", ExactSpelling = true,
        CharSet = CharSet.Ansi, SetLastError = true)]

        public static extern int FormulaParserLib_IsValid([MarshalAs(UnmanagedType.VBByRefStr)] ref string formula);

        [DllImport("MathsFormula.dll", EntryPoint = "FormulaParserLib_Parse", ExactSpelling = true,
        CharSet = CharSet.Ansi, SetLastError = true)]

        public static extern int FormulaParserLib_Parse();

        [DllImport("MathsFormula.dll", EntryPoint = "FormulaParserLib_GetStatementNumber", ExactSpelling = true,
        CharSet = CharSet.Ansi, SetLastError = true)]

        public static extern int FormulaParserLib_GetStatementNumber(ref int num);

        [DllImport("MathsFormula.dll", EntryPoint = "FormulaParserLib_GetStatement", ExactSpelling = true,
        CharSet = CharSet.Ansi, SetLastError = true)]

        public static extern int FormulaParserLib_GetStatement(int num, [MarshalAs(UnmanagedType.VBByRefStr)] ref string arg1, [MarshalAs(UnmanagedType.VBByRefStr)] ref string arg2, [MarshalAs(UnmanagedType.VBByRefStr)] ref string oper, [MarshalAs(UnmanagedType.VBByRefStr)] ref string funct, [MarshalAs(UnmanagedType.VBByRefStr)] ref string res);
    }
}
