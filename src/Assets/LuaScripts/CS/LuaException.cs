/*
 * Declares two exception types with the usual four constructors: LuaException, which
 * LuaScriptException extends, and NavtiveLuaException, which derives directly from Exception.
 */
using System;
using System.Runtime.Serialization;
using LuaInterface;

namespace LuaInterface
{
	[Serializable]
	public class LuaException : Exception
	{
		public LuaException()
		{
		}

		public LuaException(string message) : base(message)
		{
		}

		public LuaException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Serialization constructor, restoring the base Exception state when a serialized instance
		/// is read back.
		/// </summary>
		protected LuaException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
    /// <summary>
    /// Unlike LuaException, this type carries no [Serializable] attribute, although it declares the
    /// serialization constructor.
    /// </summary>
    public class NavtiveLuaException : Exception
    {
        public NavtiveLuaException()
        {
        }

        public NavtiveLuaException(string message) : base(message)
        {
        }

        public NavtiveLuaException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected NavtiveLuaException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
