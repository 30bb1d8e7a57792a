/*
 * Assembly attributes of MemoduxPLUS.exe; Application.ProductName and ProductVersion are read from
 * them (instance mutex name, About box).
 */
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("MemoduxPLUS")]
[assembly: AssemblyProduct("MemoduxPLUS")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
