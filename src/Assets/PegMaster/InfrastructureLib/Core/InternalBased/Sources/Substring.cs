/*
 * A value-type slice of a string, kept as the whole string plus a start and a length, so no text
 * is copied until Value or ToString builds one. End is derived as Begin + Length, and At indexes
 * relative to Begin. A default instance holds a null string, which HasValue reports.
 */
using System;

namespace PegNet
{
   public struct Substring
   {
      private readonly string m_wholeString;
      private readonly int m_begin;
      private readonly int m_length;

      public Substring(string wholeString, int begin, int length)
      {
         // begin + length may equal the string length, so an empty slice at the very end is valid.
         // For "hello", (1, 3) gives Value "ell" and End 4, while (3, 3) throws.
         if (begin < 0 || length < 0 || begin + length > wholeString.Length) {
            throw new PatternImplementException("invalid range");
         }
         m_wholeString = wholeString;
         m_begin = begin;
         m_length = length;
      }

      public string WholeString
      {
         get { return m_wholeString; }
      }

      public int Begin
      {
         get { return m_begin; }
      }

      public int End
      {
         get { return m_begin + m_length; }
      }

      public int Length
      {
         get { return m_length; }
      }

      public string Value
      {
         get { return m_wholeString.Substring(m_begin, Length); }
      }

      /// <summary>
      /// Access the value only when HasValue == true. Otherwise, it might be thrown by NullReferenceException.
      /// </summary>
      public bool HasValue
      {
         get { return m_wholeString != null; }
      }

      /// <summary>
      /// Similar to .NET's Nullable&lt;T&gt;.
      /// </summary>
      public string NullableValue
      {
         get { return HasValue ? Value : null; }
      }

      public char At(int index)
      {
         return m_wholeString[m_begin + index];
      }

      /// <summary>
      /// Compares characters only, not the source string or the position, so in "abab" the slices
      /// (0,2) and (2,2) are equal.
      /// </summary>
      public bool Equals(Substring right)
      {
         if (m_length != right.m_length) {
            return false;
         }
         for (int i = 0; i < m_length; ++i) {
            if (this.At(i) != right.At(i)) {
               return false;
            }
         }
         return true;
      }

      public override string ToString()
      {
         return Value;
      }
   }
}
