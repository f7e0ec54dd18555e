/*
 * Writes a message to the console, prefixed with the calling method's source file, method name and
 * line number, which are read from the stack trace.
 */
using System;


namespace WiFiModuleProtocolTester
{
    public class Log
    {
        public static void Write(string msg)
        {
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
            // Frame 1 is the caller of Write; without debug symbols the file comes back null and
            // the line comes back 0.
            System.Diagnostics.StackFrame sf = st.GetFrame(1);
            string file = sf.GetFileName();
            int line = sf.GetFileLineNumber();
            string methodName = sf.GetMethod().Name;
            string output = string.Format("{0}.{1}[{2}]:{3}", file , methodName , line, msg );

            Console.WriteLine(output);
        }
    }
}
