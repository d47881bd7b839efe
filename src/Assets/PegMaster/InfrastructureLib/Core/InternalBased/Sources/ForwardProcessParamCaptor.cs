/*
 * Passes the captor state's ProcessParam through unchanged as the value for child environments and
 * does nothing afterwards. One shared Instance serves the Root method.
 */
namespace PegNet
{
   /// <summary>
   /// 決められたパラメータをそのまま子環境ブロックに渡すキャプタ。Rootメソッドで使用する。
   /// </summary>
   public sealed class ForwardProcessParamCaptor : ICaptor
   {
      public static ForwardProcessParamCaptor Instance = new ForwardProcessParamCaptor();

      public ForwardProcessParamCaptor()
      {
      }

      /// <summary>
      /// 親環境ブロックをそのまま子環境ブロックに引き継がせる
      /// </summary>
      object ICaptor.PreProcess(ICaptorState captorState)
      {
         return captorState.ProcessParam;
      }

      /// <summary>
      /// 特に何もしない。
      /// </summary>
      void ICaptor.PostProcess(ICaptorState captorState, object childEnvironment)
      {
      }
   }
}
