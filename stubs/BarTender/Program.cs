// Stand-in for BarTender, the label-printing program that the code starts from the command line
// (/F=template /PRN=printer /D=data file /C=copies /P /X). Nothing is printed: the command line
// and the data file's rows are appended to bartender_jobs.txt beside this exe, and it exits 0.
using System;
using System.IO;
using System.Text;

namespace BarTender
{
    class Program
    {
        static int Main(string[] args)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("job " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            string str_data = null;
            foreach (string arg in args)
            {
                sb.AppendLine("arg " + arg);
                if (arg.StartsWith("/D=", StringComparison.OrdinalIgnoreCase))
                    str_data = arg.Substring(3).Trim('"');
            }
            if (str_data != null)
            {
                string str_path = str_data.Replace('\\', Path.DirectorySeparatorChar);
                if (File.Exists(str_path))
                    foreach (string line in File.ReadAllLines(str_path))
                        sb.AppendLine("row " + line);
                else
                    sb.AppendLine("nodata " + str_data);
            }
            // Started as "...\\btPrint\\bartender.exe" (MONO_IOMAP), the path may hold backslashes.
            string str_dir = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
            File.AppendAllText(Path.Combine(str_dir, "bartender_jobs.txt"), sb.ToString(), Encoding.UTF8);
            return 0;
        }
    }
}
