/*
 * An exception that keeps its own source string, returns it from Source and places it before the
 * message in ToString.
 */
using System;


namespace LuaInterface
{
	public class LuaScriptException : LuaException
	{
		private readonly string source;

        private bool isNet;

		/// <summary>
		/// IsNetException stays false on this path.
		/// </summary>
		public LuaScriptException(string message, string source) : base(message)
		{
			this.source = source;
		}

		/// <summary>
		/// Reuses the inner exception's message and flags the result as coming from .NET code.
		/// </summary>
		public LuaScriptException(Exception innerException, string source) : base(innerException.Message, innerException)
		{
			this.source = source;
            this.IsNetException = true;
		}

        public bool IsNetException
        {
            get { return this.isNet; }
            set { this.isNet = value; }
        }

		public override string Source
		{
			get { return this.source; }
		}

		public override string ToString()
		{
			// No separator is added, so source "chunk:3: " with message "boom" gives
			// "LuaInterface.LuaScriptException: chunk:3: boom".
			return GetType().FullName + ": " + this.source + this.Message;
		}
	}
}
