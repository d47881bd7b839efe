/*
 * Declares the contracts the pattern matcher works through. A captor gets a PreProcess call that
 * returns an object and a PostProcess call that receives a child environment. Captor state exposes
 * the captured substring, environment, process parameter and stack depth, and it can set a dynamic
 * pattern at match time. Match results report an end position, judgers decide a match from captor
 * state, and proxies link a From pattern to a settable To pattern.
 */
namespace PegNet
{
    public interface ICaptor
    {
        object PreProcess(ICaptorState captorState);
        void PostProcess(ICaptorState captorState, object childEnvironment);
    }

    public interface ICaptorState
    {
        Substring Capture { get; }
        object Environment { get; }
        object ProcessParam { get; }
        void SetMatchTimeDynamicPattern(Pattern dynamicPattern, Pattern realPattern);
        int StackDepth { get; }
    }

    public interface IMatchResult
    {
        int EndPosition { get; }
        void ProcessCapture(object processParam);
    }

    public interface IMatchTimeJudger
    {
        bool IsMatch(ICaptorState captorState);
    }

    public interface IPatternProxy
    {
        Pattern To { get; set; }
        Pattern From { get; }
    }

    internal enum PatternStyle
    {
        Normal = 0,
        Rewind = 1,
        MatchTimeMaster = 2,
        MatchTime = 3,
        Dynamic = 4,
    }

    public delegate int TerminalPatternMatchFunc(string subject, int offset);
}
