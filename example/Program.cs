// Plays the hosts' part: creates the callback object as the first scene does, then takes lines from
// standard input as the game's screens (NAME=VALUE) and the Android, ad and billing plugins (METHOD [VALUE]) would.
using System;
using System.Reflection;
using UnityEngine;

public class Program
{
    public static void Main()
    {
        // GirlGameConfigs is added first, so its Awake sets GirlGameConfigs.mee before the
        // callback component is added and its own Awake runs.
        GameObject callBacksObject = new GameObject("CallBAcksVideoInapps");
        callBacksObject.AddComponent<GirlGameConfigs>();
        callBacksObject.AddComponent<DontDestroyOnLoad>();
        CallBAcksVideoInapps callBacks = callBacksObject.AddComponent<CallBAcksVideoInapps>();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                // The line is split at the first '=' only, so a value may itself contain '='; any
                // line with '=' sets a public static field of GirlGameConfigs, such as
                // "currentPageType=menu".
                string[] setting = line.Trim().Split('=', 2);
                if (setting.Length == 2)
                {
                    FieldInfo field = typeof(GirlGameConfigs).GetField(setting[0], BindingFlags.Public | BindingFlags.Static);
                    // Enum fields take a member name, as in "currentRewardDetrails=x2coins"; other
                    // fields go through Convert.ChangeType, as in "no4Popups=true". An unknown
                    // name leaves field null, and the resulting exception is reported below.
                    field.SetValue(null, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, setting[1]) : Convert.ChangeType(setting[1], field.FieldType));
                    continue;
                }
                // A line without '=' names a public method of CallBAcksVideoInapps, with anything
                // after the first space as its one argument, as in "AddCoinsCallBack 250".
                string[] call = line.Trim().Split(' ', 2);
                MethodInfo method = typeof(CallBAcksVideoInapps).GetMethod(call[0]);
                ParameterInfo[] parameters = method.GetParameters();
                object[] arguments = new object[parameters.Length];
                if (parameters.Length > 0)
                {
                    // Only the first parameter is filled. With no text after the name, its
                    // declared default is used, as in "VideoWatchedCallBacks".
                    arguments[0] = call.Length > 1 ? Convert.ChangeType(call[1], parameters[0].ParameterType) : parameters[0].DefaultValue;
                }
                method.Invoke(callBacks, arguments);
                // The balance is printed after each call but not after a setting, because settings
                // continue the loop first.
                Console.WriteLine("TotalCoins=" + PlayerPrefs.GetInt("TotalCoins"));
            }
            catch (Exception error)
            {
                // Invoke wraps the method's own exception in an inner one, so that message is
                // shown. The loop then goes on to the next line.
                Console.Error.WriteLine("cannot run '" + line + "': " + (error.InnerException ?? error).Message);
            }
        }
    }
}
