// Stand-in for the PixelCrushers Dialogue System, which can't be had here: the current language and
// the dialogue variables that the game's scripts set and read, held in memory.
using System.Collections.Generic;
using UnityEngine;

namespace PixelCrushers.DialogueSystem
{
    public class DialogueSystemController : MonoBehaviour
    {
        public void SetLanguage(string language) => Localization.Language = language;
    }

    public static class Localization
    {
        public static string Language { get; set; } = string.Empty;
    }

    public static class DialogueLua
    {
        private static readonly Dictionary<string, object> variables = new Dictionary<string, object>();

        public static void SetVariable(string variable, object value) => variables[variable] = value;

        public static Lua.Result GetVariable(string variable) => new Lua.Result(variables.GetValueOrDefault(variable));
    }

    public static class Lua
    {
        public struct Result
        {
            private readonly object value;

            public Result(object value) => this.value = value;

            // An unset variable reads as Lua's nil.
            public string asString => value?.ToString() ?? "nil";
        }
    }
}
