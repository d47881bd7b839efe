using System;

namespace PegNet
{
   /// <summary>
   /// Exception related to use of Patterns or methods related to it.
   /// </summary>
   public sealed class PatternException : Exception
   {
      public PatternException(string message)
         : base(message)
      {
      }
   }

   /// <summary>
   /// Exception from implementaton of Patterns, Captors and other classes member of PEG API.
   /// </summary>
   internal sealed class PatternImplementException : Exception
   {
      public PatternImplementException(string message)
         : base(message)
      {
      }
   }
}
