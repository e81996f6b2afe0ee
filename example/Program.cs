// Stand-in for the maker's web runtime, which can't be had: it creates the action classes and calls
// their methods, one line of standard input at a time: <action class> <method> <arguments…>.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using VALRELIO.Org.CommonlyUsedUser.Action;

namespace VALRELIO.Org.CommonlyUsedUser.Example
{
    /// <summary>
    /// Web运行时的替身：按标准输入的每一行调用Action
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 逐行调用Action，直到输入结束；失败的行输出错误信息
        /// </summary>
        public static void Main()
        {
            // ReadLine returns null at the end of input, which ends the loop.
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // A failing line prints one message, and the loop goes on with the next line.
                try
                {
                    // Words split on single spaces, so an argument cannot contain a space and a
                    // double space yields an empty word.
                    Call(line.Split(' '));
                }
                catch (Exception e)
                {
                    // MethodInfo.Invoke wraps exceptions from the called method in
                    // TargetInvocationException, so the inner message is printed.
                    Console.WriteLine((e.InnerException ?? e).Message);
                }
            }
        }

        /// <summary>
        /// 创建Action，转换参数，调用方法并输出结果与ref参数
        /// </summary>
        private static void Call(string[] words)
        {
            // The class name is looked up in ActionBase's assembly and namespace.
            Type type = typeof(ActionBase).Assembly.GetType(typeof(ActionBase).Namespace + "." + words[0])
                ?? throw new ArgumentException("Unknown action: " + words[0]);
            MethodInfo method = (words.Length > 1 ? type.GetMethod(words[1]) : null)
                ?? throw new ArgumentException("Unknown method of " + words[0] + ": " + words.ElementAtOrDefault(1));
            ParameterInfo[] parameters = method.GetParameters();
            // The line must hold exactly the class, the method and one word per parameter.
            if (words.Length != parameters.Length + 2)
            {
                throw new ArgumentException(method.Name + " takes " + parameters.Length + " arguments");
            }
            // For a ref parameter the word is converted to its element type, so a ref long
            // parameter takes "5" as the long 5.
            object[] arguments = parameters.Select(p => Convert.ChangeType(words[p.Position + 2],
                p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType,
                CultureInfo.InvariantCulture)).ToArray();
            // Each line creates a new instance, which needs a public parameterless constructor.
            object result = method.Invoke(Activator.CreateInstance(type), arguments);
            // A string result prints as it is, and anything else prints as JSON.
            Console.WriteLine(result as string ?? JsonSerializer.Serialize(result));
            // Invoke writes ref results back into the arguments array, so each line prints
            // name=value as the value stands after the call.
            foreach (ParameterInfo parameter in parameters.Where(p => p.ParameterType.IsByRef))
            {
                Console.WriteLine(parameter.Name + "=" + arguments[parameter.Position]);
            }
        }
    }
}
