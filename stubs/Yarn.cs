// Stand-in for Yarn Spinner for Unity: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Yarn.Unity
{
    public class Value
    {
        public bool AsBool;
    }

    public class InMemoryVariableStorage
    {
        Dictionary<string, Value> values = new Dictionary<string, Value>();

        public void SetValue(string name, bool value) => values[name] = new Value { AsBool = value };
        public Value GetValue(string name) => values.GetValueOrDefault(name);
    }

    public class DialogueUI
    {
        /// <summary>
        /// This only logs, unlike Yarn Spinner's DialogueUI, where it finishes the current line.
        /// </summary>
        public void MarkLineComplete() => Debug.Log("DialogueUI: line complete.");
    }

    public class YarnCommandAttribute : Attribute
    {
        public string commandName;

        public YarnCommandAttribute(string commandName) => this.commandName = commandName;
    }

    public class DialogueRunner
    {
        public InMemoryVariableStorage variableStorage;

        // Runs one command line: <<set $name to true>>, or <<command objectName args…>> on the GameObject of that name.
        public void Run(string line)
        {
            var words = line.Trim('<', '>').Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words[0] == "set")
            {
                variableStorage.SetValue(words[1], bool.Parse(words[^1]));
                return;
            }
            var target = GameObject.All.FirstOrDefault(g => words.Length > 1 && g.name == words[1]);
            foreach (var behaviour in target?.components ?? new List<Component>())
                foreach (var method in behaviour.GetType().GetMethods())
                    if (method.GetCustomAttribute<YarnCommandAttribute>()?.commandName == words[0])
                    {
                        method.Invoke(behaviour, words[2..]);
                        return;
                    }
            Debug.Log("DialogueRunner: no command for " + line);
        }
    }
}
