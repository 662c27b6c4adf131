// Stand-in for System.Management.Automation (Windows PowerShell and its app-package commands),
// which Linux lacks: only the members the three versions call. It runs the pipelines they build,
// by text or by AddCommand: Get-AppxPackage [-AllUsers] [-Name N], Remove-AppxPackage,
// Select Name and Out-String -Stream. A package installed for a user is the folder
// C:\Users\<user>\AppData\Local\Packages\<Name> of the stand-in Windows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace System.Management.Automation
{
    public class PSObject
    {
        private readonly object baseObject;

        public PSObject(object baseObject)
        {
            this.baseObject = baseObject;
        }

        public override string ToString()
        {
            return baseObject.ToString();
        }
    }

    public class PowerShell : IDisposable
    {
        // Folder lookups don't pass through MONO_IOMAP, so the stand-in's paths are written
        // with forward slashes: C:/Users is the folder named C: under the current directory.
        private const string Users = "C:/Users";

        private class Command
        {
            public string Name;
            public Dictionary<string, object> Parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            public List<string> Arguments = new List<string>();
        }

        // One package as Get-AppxPackage passes it on: its name and its folder for each user.
        private class Package
        {
            public string Name;
            public List<string> Folders = new List<string>();
        }

        private readonly List<Command> commands = new List<Command>();

        public bool HadErrors { get; private set; }

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        /// <summary>
        /// Adds a pipeline written as text: commands joined by "|", each a name followed by
        /// "-Parameter [value]" pairs and positional arguments.
        /// </summary>
        public PowerShell AddScript(string script)
        {
            foreach (string part in script.Split('|'))
            {
                string[] words = part.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                AddCommand(words[0]);
                for (int i = 1; i < words.Length; i++)
                {
                    if (!words[i].StartsWith("-"))
                    {
                        commands.Last().Arguments.Add(words[i]);
                    }
                    else if (i + 1 < words.Length && !words[i + 1].StartsWith("-"))
                    {
                        AddParameter(words[i].Substring(1), words[++i]);
                    }
                    else
                    {
                        AddParameter(words[i].Substring(1));
                    }
                }
            }
            return this;
        }

        public PowerShell AddCommand(string cmdlet)
        {
            commands.Add(new Command { Name = cmdlet });
            return this;
        }

        public PowerShell AddParameter(string parameterName)
        {
            return AddParameter(parameterName, true);
        }

        public PowerShell AddParameter(string parameterName, object value)
        {
            commands.Last().Parameters[parameterName] = value;
            return this;
        }

        public Collection<PSObject> Invoke()
        {
            IEnumerable<object> pipe = new object[0];
            string header = null;
            foreach (Command command in commands)
            {
                switch (command.Name.ToLowerInvariant())
                {
                    case "get-appxpackage":
                        pipe = GetAppxPackage(command);
                        break;
                    case "remove-appxpackage":
                        foreach (Package package in pipe.ToList())
                        {
                            // A package that can't be removed is an error of its own, as in
                            // PowerShell: the rest go on.
                            try
                            {
                                package.Folders.ForEach(folder => Directory.Delete(folder, true));
                            }
                            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
                            {
                                HadErrors = true;
                            }
                        }
                        pipe = new object[0];
                        break;
                    case "select":
                        // Only the Name property is ever selected.
                        header = command.Arguments[0];
                        pipe = pipe.Select(package => ((Package)package).Name).ToList();
                        break;
                    case "out-string":
                        // -Stream: the lines of the table PowerShell prints, one result a line.
                        pipe = new[] { "", header, new string('-', header.Length) }
                            .Concat(pipe.Select(name => name.ToString()))
                            .Concat(new[] { "", "" }).ToList();
                        break;
                    default:
                        HadErrors = true;
                        return new Collection<PSObject>();
                }
            }
            return new Collection<PSObject>(pipe.Select(item => new PSObject(item)).ToList());
        }

        /// <summary>
        /// The packages of the current user, or with -AllUsers of every user folder, each name
        /// once, in name order; with -Name only the package of that name.
        /// </summary>
        private IEnumerable<object> GetAppxPackage(Command command)
        {
            IEnumerable<string> users = command.Parameters.ContainsKey("AllUsers")
                ? Directory.GetDirectories(Users).Select(Path.GetFileName)
                : new[] { Environment.UserName };
            object name;
            command.Parameters.TryGetValue("Name", out name);
            return users
                .Select(user => Users + "/" + user + "/AppData/Local/Packages")
                .Where(Directory.Exists)
                .SelectMany(Directory.GetDirectories)
                .Where(folder => name == null || string.Equals(Path.GetFileName(folder), name.ToString(), StringComparison.OrdinalIgnoreCase))
                .GroupBy(Path.GetFileName, StringComparer.OrdinalIgnoreCase)
                .OrderBy(group => group.Key, StringComparer.OrdinalIgnoreCase)
                .Select(group => new Package { Name = group.Key, Folders = group.ToList() })
                .ToList();
        }

        public void Dispose()
        {
        }
    }
}
