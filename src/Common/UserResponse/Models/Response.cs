/*
 * Builds a JSON-serializable user response from a message: an identifier joining level and code,
 * the default text with numbered placeholders filled from data, and a status derived from the
 * level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Melrinix.X.Common.UserResponse.Models
{
    public class Response
    {
        public Response(BaseMessage message)
        {
            // Level "e" with code 12 gives "e12".
            MessageCode = $"{message.Level}{message.Code}";
            DefaultMessage = message.Default;
        }

        public Response(BaseMessage message, IEnumerable<string> data)
            : this(message)
        {
            Data = data?.ToArray();
            if (Data == null || Data.Length < 1)
                return;

            // Each {i} is replaced by Data[i], so data ["x","y"] turns "{0} and {1}" into "x and
            // y".
            for (var i = 0; i < Data.Length; i++)
                DefaultMessage = DefaultMessage.Replace($"{{{i}}}",Data[i]);
        }

        public string MessageCode    { get; }
        public string DefaultMessage { get; init; }
        public int    StatusCode     => GetStatusCode();
        public string[] Data { get; init; }

        public string GetJson()
        {
            return string.IsNullOrEmpty(MessageCode)
                ? string.Empty
                : JsonSerializer.Serialize(this);
        }

        private int GetStatusCode()
        {
            // Info and warning map to 200; any other leading letter, errors included, maps to 400.
            return char.ToUpper(MessageCode[0]) switch
            {
                'I' => 200,
                'W' => 200,
                _   => 400
            };
        }
    }
}
