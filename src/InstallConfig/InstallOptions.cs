/*
 * Parses the command line into a case-insensitive map of options when Initialize is called,
 * checking each name against the known options and their defaults. CheckOption and GetOption read
 * that map afterwards, and GetOption falls back to the default when an option was not given.
 */
namespace IXVEVO.InstallConfig.CSI
{
    using System;
    using System.Collections.Generic;
    using CommonTools.CSI;

    /// <summary>
    /// The installer's options, read from the command line as /name or /name:value (or with a leading -).
    /// </summary>
    public class InstallOptions : IInstallOptions
    {
        /// <summary>
        /// The known options with their defaults; an option with a default needs a value.
        /// </summary>
        private static readonly Dictionary<string, string> s_defaults = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "?", null },
            { "help", null },
            { "UI", "GUI" }
        };

        private readonly CmdLineArgs m_cmdLineArgs;
        private readonly Dictionary<string, string> m_options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A Constructor of InstallOptions class.
        /// </summary>
        /// <param name="cmdLineArgs">An <see cref="CmdLineArgs"/> object</param>
        public InstallOptions(CmdLineArgs cmdLineArgs)
        {
            m_cmdLineArgs = cmdLineArgs;
        }

        /// <inheritdoc/>
        public bool IsInitialized { get; private set; }

        /// <inheritdoc/>
        public string GetUsage
        {
            get
            {
                return "Installer.exe [/?] [/help] [/UI:GUI|TestUI|Silent]\r\n\r\n"
                    + "/? or /help\tshows this text\r\n"
                    + "/UI:name\tstarts the named user interface: GUI (the default), TestUI or Silent";
            }
        }

        /// <inheritdoc/>
        public void Initialize()
        {
            foreach (string arg in m_cmdLineArgs.Args)
            {
                // An empty argument or one without a leading / or - stops parsing and leaves
                // IsInitialized false; options read before it stay in m_options.
                if (arg.Length == 0 || (arg[0] != '/' && arg[0] != '-'))
                {
                    return;
                }

                // The split limit of 2 keeps later colons in the value, so "/UI:a:b" gives the
                // name UI and the value "a:b".
                string[] parts = arg.Substring(1).Split(new[] { ':' }, 2);
                string value = parts.Length > 1 ? parts[1] : null;
                string defaultValue;

                // Unknown names fail, and so do "/UI" and "/UI:" because UI has a default; "/help"
                // passes with a null value.
                if (s_defaults.TryGetValue(parts[0], out defaultValue) == false
                    || (defaultValue != null && string.IsNullOrEmpty(value)))
                {
                    return;
                }

                m_options[parts[0]] = value;
            }

            // Reached only when every argument passed, which includes an empty argument array.
            IsInitialized = true;
        }

        /// <inheritdoc/>
        public bool CheckOption(string name)
        {
            return m_options.ContainsKey(name);
        }

        /// <inheritdoc/>
        public string GetOption(string name)
        {
            string value;

            if (m_options.TryGetValue(name, out value) == false)
            {
                // An unknown name leaves value null.
                s_defaults.TryGetValue(name, out value);
            }

            return value;
        }
    }
}
