/*
 * Abstract message identified by a level letter and a numeric code; subclasses supply three
 * code-to-text tables, and Default picks the text from the table matching the level.
 */
using System;
using System.Collections.Generic;

namespace Melrinix.X.Common.UserResponse.Models
{
    public abstract class BaseMessage
    {
        protected BaseMessage(int code, string level = "e")
        {
            Code  = code;
            Level = level;
        }

        public string Level { get; }
        public int    Code  { get; }

        protected abstract Dictionary<int, string> ErrorMessages   { get; }
        protected abstract Dictionary<int, string> InfoMessages    { get; }
        protected abstract Dictionary<int, string> WarningMessages { get; }

        public string Default
        {
            get
            {
                // Level is trimmed and lowercased, so " W " selects WarningMessages; a code
                // missing from the chosen table makes the dictionary indexer throw
                // KeyNotFoundException.
                switch (Level.Trim().ToLower())
                {
                    case "i": return InfoMessages[Code];
                    case "w": return WarningMessages[Code];
                    case "e": return ErrorMessages[Code];
                }

                // Reached only for a level other than i, w or e.
                throw new Exception("Invalid level key.");
            }
        }
    }
}
