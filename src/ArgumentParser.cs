/*
 * Copies the text after a "/package:" command-line switch into Program.PackageType.
 */
using System;

namespace AntiMalwareToolkit
{
    class ArgumentParser
    {
        private const string PackageSwitch = "/package:";

        public ArgumentParser(string[] args)
        {
            foreach (string arg in args)
            {
                // Matched case-insensitively, so "/PACKAGE:Basic" gives "Basic"; a later switch
                // overwrites an earlier one.
                if (arg.StartsWith(PackageSwitch, StringComparison.OrdinalIgnoreCase))
                    Program.PackageType = arg.Substring(PackageSwitch.Length);
            }
        }
    }
}
