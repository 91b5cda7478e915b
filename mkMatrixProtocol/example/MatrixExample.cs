using System;
using System.Linq;
using mkMatrixProtocol;

/// <summary>
/// Prints the commands a matrix switcher gets for one routing, then its save and recall strings
/// for plan 1.
/// Usage: MatrixExample NAME[:TYPE] SWITCHTYPE ADDRESS INPUTS OUTPUTS (inputs and outputs comma-separated)
/// </summary>
static class MatrixExample
{
    static void Main(string[] args)
    {
        var matrix = new matrixProtocolCls();
        string[] name = args[0].Split(':');
        int address = int.Parse(args[2]);
        int[] inputs = args[3].Split(',').Select(int.Parse).ToArray();
        int[] outputs = args[4].Split(',').Select(int.Parse).ToArray();
        matrix.mxInSum = inputs.Length;
        matrix.mxOutSum = outputs.Length;
        foreach (string command in matrix.matrixControl(name[0], name.Length > 1 ? name[1] : "", args[1], address, inputs, outputs))
            if (command != null) Console.WriteLine((matrix.isHex ? "hex:    " : "text:   ") + command);
        Console.WriteLine("save:   " + matrix.matrixSavePlan(args[0], address, 1, args[1]));
        Console.WriteLine("recall: " + matrix.matrixRecallPlan(args[0], address, 1, args[1]));
    }
}
