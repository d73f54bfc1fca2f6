// A plain caller of the bindings: shows a text as hex and unicode escapes, dumps it into a file and
// reads it back, then prints a few facts of the device.
using System.Text;
using Com.Tool;

if (args.Length < 2) {
    Console.Error.WriteLine("usage: Example TEXT FILE");
    return 1;
}
string text = args[0], path = args[1];

Console.WriteLine($"hex: {HexTool.Str2HexStr(text)}");
Console.WriteLine($"unicode: {HexTool.StrToUnicode(text)}");

byte[] bytes = Encoding.UTF8.GetBytes(text);
var dump = new FileDump(path, bytes.Length);
dump.Write(bytes);
dump.Close();
Console.WriteLine($"read back: {FileTool.LoadTextFile(path)} ({FileTool.GetFileBytes(path)} bytes)");

Console.WriteLine($"kernel: {ShellTool.LinuxCore_Version}");
Console.WriteLine($"pid: {ShellTool.Pid}");
Console.WriteLine($"debug mode: {ShellTool.IsDebugMode(Android.App.Application.Context)}");
return 0;
