/*
 * Argument guards that each throw PatternException with a message naming the offending parameter
 * by its index, such as "bad param #2 (must not be empty)". A check that passes returns without
 * effect, so callers can run several in a row before using their arguments.
 */
namespace PegNet
{
   internal static class ParameterChecker
   {
      public static void CheckNotNull<T>(T param, int paramIndex) where T : class
      {
         if (param == null)
         {
            throw new PatternException("bad param #" + paramIndex + " (must not be null)");
         }
      }

      public static void CheckArrayNotNull<T>(T[] arr, int paramIndex) where T : class
      {
         // Stops at the first null element and reports its position, so for {a, null, null} the
         // message says index 1.
         for (int i = 0; i < arr.Length; ++i)
         {
            if (arr[i] == null)
            {
               throw new PatternException("bad param #" + paramIndex + " at index " + i + " (any item must not be null)");
            }
         }
      }

      public static void CheckArrayNotEmpty<T>(T[] arr, int paramIndex)
      {
         if (arr.Length == 0)
         {
            throw new PatternException("bad param #" + paramIndex + " (must not be empty)");
         }
      }

      /// <summary>
      /// Zero fails here, unlike CheckNotLessThanZero, which accepts it.
      /// </summary>
      public static void CheckGreaterThanZero(int param, int paramIndex)
      {
         if (param <= 0)
         {
            throw new PatternException("bad param #" + paramIndex + " (must be greater then zero)");
         }
      }

      public static void CheckNotLessThanZero(int param, int paramIndex)
      {
         if (param < 0)
         {
            throw new PatternException("bad param #" + paramIndex + " (must not be less then zero)");
         }
      }

      public static void CheckNotLessThan(int paramLeft, int paramLeftIndex, int paramRight, int paramRightIndex)
      {
         // Equal values pass; only a strictly smaller left value throws.
         if (paramLeft < paramRight)
         {
            throw new PatternException("bad param #" + paramLeftIndex + " (must not be less then param #" + paramRightIndex + ")");
         }
      }

   }
}
