/*
 * Abstract exception carrying a Response built from a message and optional data, using the
 * response's already formatted default text as the exception message.
 */
using System;
using System.Collections.Generic;
using Melrinix.X.Common.UserResponse.Models;

namespace Melrinix.X.Common.UserResponse.Exceptions
{
    public abstract class MelrinixException : Exception
    {
        public readonly Response Response;

        /// <summary>
        /// Placeholders are filled inside Response before its DefaultMessage reaches the base
        /// constructor.
        /// </summary>
        protected MelrinixException(Response response) : base(response.DefaultMessage)
        {
            Response = response;
        }

        protected MelrinixException(BaseMessage message) : this(new Response(message))
        {
        }

        protected MelrinixException(BaseMessage message, IEnumerable<string> data) : this(new Response(message, data))
        {
        }
    }
}
