/*
 * Builds captors that rewrite text by writing to an IStringSink taken from the captor state's
 * Environment. Each captor brackets its output with BeginAppend and EndAppend on that sink. The
 * simple captors write a fixed string, a delegate result or the capture itself during PreProcess
 * and return null. RemainByDefault and CleanByDefault instead return a private Sink as the child
 * environment, so nested captors write through it, and their PostProcess closes the bracket
 * afterwards. Root forwards ProcessParam unchanged, and Sink(StringBuilder) wraps a builder for
 * which only Append has an effect.
 */
using System;
using System.Linq;
using System.Text;
using PegNet;

namespace PegUtility
{
   /// <summary>
   /// 文字列置換のためのキャプタの実装をまとめたクラス
   /// </summary>
   public static class ReplaceCaptor
   {
      /// <summary>
      /// 置き換え対象（文字列が置き換わる先）をあらわすインターフェイス。
      /// </summary>
      public interface IStringSink
      {
         /// <summary>
         /// 置換対象文字列あるいは置換中の文字列に対する操作を開始する。
         /// </summary>
         /// <param name="capture">Append*メソッドでの追加を行っても良い範囲を表す文字列</param>
         /// <param name="replacementId">
         /// このBeginAppend-EndAppend区間を担当するReplaceCaptorに設定された任意オブジェクト。
         /// 置換のバリエーションを一定指定区間で切り替える場合などに使用できる。
         /// プログラムの元となるパターンに含まれていない任意型(int, string, char,ほか任意のクラスインスタンス)を使用できる。
         /// 省略された場合、または設定されていなかった場合はnullになる。
         /// </param>
         void BeginAppend(Substring capture, object replacementId);

         /// <summary>
         /// ある一部範囲を文字列<paramref name="str"/>を置換する操作を行う。
         /// </summary>
         /// <param name="str">置換する文字列の宿主文字列</param>
         /// <param name="startIndex">置換する文字列の<paramref name="str"/>内における先頭位置</param>
         /// <param name="length">置換する文字列の長さ</param>
         void Append(string str, int startIndex, int length);

         /// <summary>
         /// BeginAppendを置換対象置換と置換終了する操作を行う。
         /// </summary>
         /// <param name="capture">置換対象の文字列</param>
         void EndAppend(Substring capture);
      }

      /// <summary>
      /// StringBuilderクラスをラッピングしたIStringSinkの実装を提供するクラス。
      /// </summary>
      private class StringBuilderSink : IStringSink
      {
         private StringBuilder m_stringBuilder;

         public StringBuilderSink(StringBuilder stringBuilder)
         {
            m_stringBuilder = stringBuilder;
         }

         public StringBuilder StringBuilder
         {
            get { return m_stringBuilder; }
         }

         /// <summary>
         /// Begin and end markers carry no text, so only Append calls reach the builder and the
         /// replacement id is ignored.
         /// </summary>
         void IStringSink.BeginAppend(Substring capture, object replacementId)
         {
            // do nothing
         }

         void IStringSink.Append(string str, int startIndex, int length)
         {
            m_stringBuilder.Append(str, startIndex, length);
         }

         void IStringSink.EndAppend(Substring capture)
         {
            // do nothing
         }
      }

      public static void Append(this IStringSink sink, string str)
      {
         sink.Append(str, 0, str.Length);
      }

      /// <summary>
      /// Copies the slice's range directly from its source string, so no intermediate string is
      /// created.
      /// </summary>
      public static void Append(this IStringSink sink, Substring substr)
      {
         sink.Append(substr.WholeString, substr.Begin, substr.Length);
      }

      /// <summary>
      /// Wraps the caller's StringBuilder, so text lands directly in that builder as captors run.
      /// </summary>
      public static IStringSink Sink(StringBuilder stringBuilder)
      {
         return new StringBuilderSink(stringBuilder);
      }

      /// <summary>
      /// Receives the capture and the state's ProcessParam; the string it returns is appended as
      /// the replacement.
      /// </summary>
      public delegate string ReplaceDelegate(Substring capture, object ProcessParam);

      /// <summary>
      /// The returned captor passes ProcessParam through as the child environment, so whatever is
      /// given as ProcessParam, such as a sink from Sink(StringBuilder), is what the captors below
      /// it see as their environment.
      /// </summary>
      public static ICaptor Root()
      {
         return ForwardProcessParamCaptor.Instance;
      }

      /// <summary>
      /// captureSubstrを指定文字列に置き換えるキャプタを返す。
      /// </summary>
      /// <param name="replacement">置換したい文字列</param>
      /// <param name="id">
      /// 終了時、Capture実行対象であるIStringSinkに引き渡されるオブジェクト。置換する際を自クラスと区別する必要がある場合に使用する。
      /// プログラムの元となるパターンに含まれていない任意型(int, string, char,ほか任意のクラスインスタンス)を使用できる。
      /// 省略された場合はnullになる。
      /// </param>
      /// <returns>Captorを示すインターフェイス</returns>
      public static ICaptor Replace(string replacement, object id = null)
      {
         return new SimpleReplaceCaptor(replacement, id);
      }

      /// <summary>
      /// captureSubstrにマッチした部分文字列を削除するキャプタを返す。
      /// </summary>
      /// <param name="id">
      /// 終了時、Capture実行対象であるIStringSinkに引き渡されるオブジェクト。削除する際を自クラスと区別する必要がある場合に使用する。
      /// プログラムの元となるパターンに含まれていない任意型(int, string, char,ほか任意のクラスインスタンス)を使用できる。
      /// 省略された場合はnullになる。
      /// </param>
      public static ICaptor Remove(object id = null)
      {
         // Removal is a replacement by the empty string, so the sink still receives the Begin/End
         // bracket with the id but no text.
         return new SimpleReplaceCaptor(string.Empty, id);
      }

      /// <summary>
      /// captureSubstrをデリゲート<paramref name="replacement"/>で置き換えるキャプタを返す。
      /// </summary>
      /// <param name="replacement">
      /// 置換中に呼び出すデリゲート。引数として対象文字列のスライスが渡される。<br/>
      /// また、<paramref name="replacement"/>デリゲートは<c>Capture*()</c>メソッド使用時に評価される。
      /// 評価時はProcessParamで初期化可能である（省略時はnull）
      /// </param>
      /// <param name="id">
      /// 終了時、Capture実行対象であるIStringSinkに引き渡されるオブジェクト。置換する際を自クラスと区別する必要がある場合に使用する。
      /// プログラムの元となるパターンに含まれていない任意型(int, string, char,ほか任意のクラスインスタンス)を使用できる。
      /// 省略された場合はnullになる。
      /// </param>
      public static ICaptor Replace(ReplaceDelegate replacement, object id = null)
      {
         return new DelegateReplaceCaptor(replacement, id);
      }

      /// <summary>
      /// captureSubstrを置き換えずにそのまま保持するキャプタを返す。
      /// </summary>
      /// <param name="id">
      /// 終了時、Capture実行対象であるIStringSinkに引き渡されるオブジェクト。保持する際を自クラスと区別する必要がある場合に使用する。
      /// プログラムの元となるパターンに含まれていない任意型(int, string, char,ほか任意のクラスインスタンス)を使用できる。
      /// 省略された場合はnullになる。
      /// </param>
      public static ICaptor Remain(object id = null)
      {
         return new RemainCaptor(id);
      }

      /// <summary>
      /// captureSubstrを置き換えないで子パターンがキャプチャしたSubstringをそのまま保持するキャプタのインスタンスを返す。
      /// 置換対象文字列の該当箇所のうち、子キャプタにキャプチャされていない部分に対しては、
      /// 子キャプタ自身が個別置換文字列を設定しているかいないかに関わらず置換されない。
      /// </summary>
      /// <param name="id">
      /// 終了時、Capture実行対象であるIStringSinkに引き渡されるオブジェクト。保持する際を自クラスと区別する必要がある場合に使用する。
      /// プログラムの元となるパターンに含まれていない任意型(int, string, char,ほか任意のクラスインスタンス)を使用できる。
      /// 省略された場合はnullになる。
      /// </param>
      public static ICaptor RemainByDefault(object id = null)
      {
         return new RemainByDefaultCaptor(id);
      }

      /// <summary>
      /// captureSubstrを置き換えないで子パターンがキャプチャしたSubstringのみを出力し、
      /// それ以外の文字列を切り落とすキャプタを返す。
      /// 置換対象文字列の該当箇所のうち、子キャプタにキャプチャされていない部分に対しては、
      /// 子キャプタ自身が個別置換文字列を設定しているかいないかに関わらず切り落とされる。
      /// </summary>
      /// <param name="id">
      /// 終了時、Capture実行対象であるIStringSinkに引き渡されるオブジェクト。切り落とす際を自クラスと区別する必要がある場合に使用する。
      /// プログラムの元となるパターンに含まれていない任意型(int, string, char,ほか任意のクラスインスタンス)を使用できる。
      /// 省略された場合はnullになる。
      /// </param>
      public static ICaptor CleanByDefault(object id = null)
      {
         return new CleanByDefaultCaptor(id);
      }

      /// <summary>
      /// 特定の文字列を置換するキャプタの実装を提供するクラス
      /// </summary>
      private class SimpleReplaceCaptor : ICaptor
      {
         private string m_replacement;
         private object m_id;

         public SimpleReplaceCaptor(string replacement, object id)
         {
            m_replacement = replacement;
            m_id = id;
         }

         /// <summary>
         /// Writes the whole replacement at once and returns null, so no child environment is
         /// offered to nested captors.
         /// </summary>
         object ICaptor.PreProcess(ICaptorState captorState)
         {
            var sink = (IStringSink)captorState.Environment;
            sink.BeginAppend(captorState.Capture, m_id);
            sink.Append(m_replacement);
            sink.EndAppend(captorState.Capture);
            return null;
         }

         void ICaptor.PostProcess(ICaptorState captorState, object childEnvironment)
         {
            // do nothing
         }
      }

      /// <summary>
      /// 動的に決定する文字列を置換するキャプタの実装を提供するクラス
      /// </summary>
      private class DelegateReplaceCaptor : ICaptor
      {
         private ReplaceDelegate m_replacement;
         private object m_id;

         public DelegateReplaceCaptor(ReplaceDelegate replacement, object id)
         {
            m_replacement = replacement;
            m_id = id;
         }

         object ICaptor.PreProcess(ICaptorState captorState)
         {
            var sink = (IStringSink)captorState.Environment;
            // The delegate runs before BeginAppend, so if it throws the sink has received nothing
            // for this capture. A delegate such as (c, p) => c.Value.ToUpper() turns the capture
            // "ab" into "AB".
            var dynamicReplacement = m_replacement.Invoke(captorState.Capture, captorState.ProcessParam);
            sink.BeginAppend(captorState.Capture, m_id);
            sink.Append(dynamicReplacement);
            sink.EndAppend(captorState.Capture);
            return null;
         }

         void ICaptor.PostProcess(ICaptorState captorState, object childEnvironment)
         {
            // do nothing
         }
      }

      private class RemainCaptor : ICaptor
      {
         private object m_id;

         public RemainCaptor(object id)
         {
            m_id = id;
         }

         object ICaptor.PreProcess(ICaptorState captorState)
         {
            var sink = (IStringSink)captorState.Environment;
            sink.BeginAppend(captorState.Capture, m_id);
            // Writes the captured slice unchanged but still bracketed with the id, so a sink can
            // tell which captor produced it.
            sink.Append(captorState.Capture);
            sink.EndAppend(captorState.Capture);
            return null;
         }

         void ICaptor.PostProcess(ICaptorState captorState, object childEnvironment)
         {
            // do nothing
         }
      }

      /// <summary>
      /// Keeps the parent capture's text except where nested captors write their own output: the
      /// gaps between child captures are copied from the source, and each child's text replaces its
      /// span.
      /// </summary>
      private class RemainByDefaultCaptor : ICaptor
      {
         private object m_id;

         public RemainByDefaultCaptor(object id)
         {
            m_id = id;
         }

         /// <summary>
         /// A fresh Sink per capture holds the position state, so one captor instance can be reused
         /// across captures. The returned Sink is what PostProcess casts childEnvironment back to.
         /// </summary>
         object ICaptor.PreProcess(ICaptorState captorState)
         {
            return new Sink(m_id).PreProcess(captorState);
         }

         void ICaptor.PostProcess(ICaptorState captorState, object childEnvironment)
         {
            ((Sink)childEnvironment).PostProcess(captorState, childEnvironment);
         }

         private class Sink : IStringSink
         {
            IStringSink m_baseSink;
            /// <summary>
            /// Index in the whole string up to which source text has already been copied or
            /// replaced; it starts at the parent capture's Begin.
            /// </summary>
            int m_currentPosition;
            private object m_id;

            public Sink(object id)
            {
               m_id = id;
            }

            public object PreProcess(ICaptorState captorState)
            {
               m_baseSink = (IStringSink)captorState.Environment;
               m_currentPosition = captorState.Capture.Begin;
               m_baseSink.BeginAppend(captorState.Capture, m_id);
               return this;
            }

            /// <summary>
            /// Copies the untouched gap from the current position to the child's start before the
            /// child writes. This relies on child captures arriving left to right without overlap,
            /// since a child starting before m_currentPosition gives a negative length.
            /// </summary>
            void IStringSink.BeginAppend(Substring capture, object replacementId)
            {
               m_baseSink.Append(capture.WholeString, m_currentPosition, capture.Begin - m_currentPosition);
               m_currentPosition = capture.Begin;
            }

            void IStringSink.Append(string replacement, int replacementStart, int replacementLength)
            {
               m_baseSink.Append(replacement, replacementStart, replacementLength);
            }
            void IStringSink.EndAppend(Substring capture)
            {
               // Skips the child's span in the source, because the child has already written its
               // replacement for it.
               m_currentPosition = capture.End;
            }

            /// <summary>
            /// Flushes the tail after the last child and closes the outer bracket. Example: capture
            /// "abcdef" from 0 with a child Replace("X") on "cd" at 2..4 writes "ab", "X", then
            /// "ef", giving "abXef".
            /// </summary>
            public void PostProcess(ICaptorState captorState, object childEnvironment)
            {
               m_baseSink.Append(captorState.Capture.WholeString, m_currentPosition, captorState.Capture.End - m_currentPosition);
               m_currentPosition = captorState.Capture.End;
               m_baseSink.EndAppend(captorState.Capture);
            }
         }
      }

      /// <summary>
      /// Outputs only what nested captors write; source text between or outside child captures is
      /// dropped, so the capture "abcdef" with a child Remain on "cd" yields "cd".
      /// </summary>
      private class CleanByDefaultCaptor : ICaptor
      {
         private object m_id;

         public CleanByDefaultCaptor(object id)
         {
            m_id = id;
         }

         object ICaptor.PreProcess(ICaptorState captorState)
         {
            return new Sink(m_id).PreProcess(captorState);
         }

         /// <summary>
         /// childEnvironment must be the Sink returned by PreProcess; the outer EndAppend is
         /// emitted through it.
         /// </summary>
         void ICaptor.PostProcess(ICaptorState captorState, object childEnvironment)
         {
            ((Sink)childEnvironment).PostProcess(captorState, childEnvironment);
         }

         private class Sink : IStringSink
         {
            IStringSink m_baseSink;
            private object m_id;

            public Sink(object id)
            {
               m_id = id;
            }

            public object PreProcess(ICaptorState captorState)
            {
               var sink = (IStringSink)captorState.Environment;
               m_baseSink = sink;
               m_baseSink.BeginAppend(captorState.Capture, m_id);
               return this;
            }

            /// <summary>
            /// Child Begin/End markers are swallowed, so the outer sink sees a single bracket for
            /// the whole capture containing only the children's text.
            /// </summary>
            void IStringSink.BeginAppend(Substring capture, object replacementId)
            {
               // do nothing
            }

            void IStringSink.Append(string str, int startIndex, int length)
            {
               m_baseSink.Append(str, startIndex, length);
            }

            void IStringSink.EndAppend(Substring capture)
            {
               // do nothing
            }

            public void PostProcess(ICaptorState captorState, object childEnvironment)
            {
               m_baseSink.EndAppend(captorState.Capture);
            }
         }
      }


      /// <summary>
      /// Base for user captors that keeps the Begin/End bracket around subclass output: PreProcess
      /// opens it before OnPreProcess, whose return value becomes the child environment, and
      /// PostProcess closes it after OnPostProcess.
      /// </summary>
      public abstract class CustomCaptor : ICaptor
      {
         protected object m_id;

         public CustomCaptor()
         {
            m_id = null;
         }

         public CustomCaptor(object id)
         {
            m_id = id;
         }

         object ICaptor.PreProcess(ICaptorState captorState)
         {
            var sink = (IStringSink)captorState.Environment;
            sink.BeginAppend(captorState.Capture, m_id);
            var childEnv = OnPreProcess(sink, captorState);
            return childEnv;
         }

         protected abstract object OnPreProcess(IStringSink sink, ICaptorState captorState);

         /// <summary>
         /// The sink is read again from the captor state rather than kept from PreProcess.
         /// EndAppend runs last, so anything OnPostProcess appends falls inside the bracket.
         /// </summary>
         void ICaptor.PostProcess(ICaptorState captorState, object childEnvironment)
         {
            var sink = (IStringSink)captorState.Environment;
            OnPostProcess(sink, captorState, childEnvironment);
            sink.EndAppend(captorState.Capture);
         }

         protected abstract void OnPostProcess(IStringSink sink, ICaptorState captorState, object childEnvironment);
      }

   }
}
