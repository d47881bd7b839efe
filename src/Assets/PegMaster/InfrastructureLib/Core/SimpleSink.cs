/*
 * Stores each capture into a slot of a Substring array that the captor state supplies as its
 * Environment. The array must be long enough for the chosen index, and a later capture at the same
 * index overwrites an earlier one.
 */
using System;
using PegNet;

namespace PegUtility
{
   /// <summary>
   /// 条件を指定しないRuleクラスにより設立されたPatternの解析結果と組み合わせて使用することが前提の論理コンポーネント
   /// </summary>
   public static class SimpleSink
   {
      public static ICaptor SetArray(int index)
      {
         return new ArraySink(index);
      }

      private class ArraySink : ICaptor
      {
         public int m_index;
         public ArraySink(int index)
         {
            m_index = index;
         }
         
         object ICaptor.PreProcess(ICaptorState captorState)
         {
            Substring[] captures = (Substring[])captorState.Environment;
            captures[m_index] = captorState.Capture;

            return null;
         }

         void ICaptor.PostProcess(ICaptorState captorState, object childEnvironment)
         {
         }
      }
   }
}
