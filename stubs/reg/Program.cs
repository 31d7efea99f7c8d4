// Stand-in for Windows' reg.exe, for the registry that Mono provides (Microsoft.Win32.Registry).
// reg export KEY FILE [/y]  writes the key's string, binary and dword values in the .reg format (UTF-16).
// reg import FILE           reads such a file (UTF-16 or UTF-8, hex: values with \ line continuations).
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

static class Program {
    static int Main(string[] args) {
        try {
            // A fourth argument such as /y is never read, and the file is always overwritten
            // without asking; reg.exe does this only when /y is given.
            if(args.Length >= 3 && args[0].ToLower() == "export") {
                export(args[1], args[2]);
                return 0;
            }
            if(args.Length >= 2 && args[0].ToLower() == "import") {
                import(args[1]);
                return 0;
            }
            Console.Error.WriteLine("usage: reg export KEY FILE [/y] | reg import FILE");
        } catch(Exception exc) {
            Console.Error.WriteLine("ERROR: " + exc.Message);
        }
        return 1;
    }

    static RegistryKey openRoot(string path, out string subKey) {
        int index = path.IndexOf('\\');
        string hive = index < 0 ? path : path.Substring(0, index);
        subKey = index < 0 ? "" : path.Substring(index + 1);

        // Only HKCU and HKLM are known here, while reg.exe also accepts HKCR, HKU and HKCC.
        switch(hive.ToUpper()) {
            case "HKEY_CURRENT_USER":
            case "HKCU":
                return Registry.CurrentUser;
            case "HKEY_LOCAL_MACHINE":
            case "HKLM":
                return Registry.LocalMachine;
        }
        throw new ArgumentException("unknown root key: " + hive);
    }

    static string quote(string text) {
        return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }

    static void export(string keyPath, string fileName) {
        string subKey;
        using(RegistryKey key = openRoot(keyPath, out subKey).OpenSubKey(subKey)) {
            if(key == null) {
                throw new ArgumentException("the key does not exist: " + keyPath);
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("Windows Registry Editor Version 5.00\r\n\r\n[" + keyPath + "]\r\n");
            // Exports only this key's own string, dword and binary values, skipping other kinds
            // and all subkeys, whereas reg.exe writes subkeys and stores other kinds as entries
            // such as hex(2) and hex(7).
            foreach(string name in key.GetValueNames()) {
                object value = key.GetValue(name);
                string data;
                switch(key.GetValueKind(name)) {
                    case RegistryValueKind.String:
                        data = quote((string)value);
                        break;
                    case RegistryValueKind.DWord:
                        data = "dword:" + ((int)value).ToString("x8");
                        break;
                    case RegistryValueKind.Binary:
                        data = "hex:" + string.Join(",", ((byte[])value).Select(b => b.ToString("x2")));
                        break;
                    default:
                        continue;
                }
                sb.Append((name == "" ? "@" : quote(name)) + "=" + data + "\r\n");
            }
            File.WriteAllText(fileName, sb.Append("\r\n").ToString(), Encoding.Unicode);
        }
    }

    static void import(string fileName) {
        string text = Regex.Replace(File.ReadAllText(fileName), @"\\\r?\n\s*", "");
        Regex valueLine = new Regex("^(@|\"((?:[^\"\\\\]|\\\\.)*)\")=(.*)$");
        RegistryKey key = null;

        foreach(string rawLine in text.Split('\n')) {
            string line = rawLine.Trim();
            if(line.StartsWith("[") && line.EndsWith("]")) {
                if(key != null) {
                    key.Close();
                }
                string subKey;
                RegistryKey root = openRoot(line.Substring(1, line.Length - 2), out subKey);
                key = root.CreateSubKey(subKey);
                continue;
            }

            Match match = valueLine.Match(line);
            if(key == null || !match.Success) {
                continue;
            }

            string name = match.Groups[1].Value == "@" ? "" : Regex.Unescape(match.Groups[2].Value);
            string data = match.Groups[3].Value;
            if(data.StartsWith("\"")) {
                key.SetValue(name, Regex.Unescape(data.Substring(1, data.Length - 2)), RegistryValueKind.String);
            } else if(data.StartsWith("dword:")) {
                key.SetValue(name, unchecked((int)Convert.ToUInt32(data.Substring(6), 16)), RegistryValueKind.DWord);
            } else if(data.StartsWith("hex:")) {
                byte[] bytes = data.Substring(4).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(h => Convert.ToByte(h.Trim(), 16)).ToArray();
                key.SetValue(name, bytes, RegistryValueKind.Binary);
            }
        }
        if(key != null) {
            key.Close();
        }
    }
}
