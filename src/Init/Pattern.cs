/*
 * Forms the abstract base of every pattern node: it stores an optional captor and match-time
 * judger, and it declares the internal members that derived node types must implement to report
 * their style, their terminal matching and their child traversal. Public matching first checks
 * that the subject is not null and then hands this pattern to Peg.Match.
 */
namespace PegNet
{
	public abstract class Pattern
	{
		private ICaptor m_captor;
		private IMatchTimeJudger m_matchTimeJudger;

        public ICaptor Captor
        {
            get
            {
                return this.m_captor;
            }

            set
            {
                this.m_captor = value;
            }
        }

        public IMatchTimeJudger MatchTimeJudger
        {
            get
            {
                return this.m_matchTimeJudger;
            }

            set
            {
                this.m_matchTimeJudger = value;
            }
        }

        /// <summary>
        /// A null subject is rejected as argument 1 before Peg.Match is reached.
        /// </summary>
        public IMatchResult Match(string subject, object matchTimeProcessParam)
        {
            ParameterChecker.CheckNotNull(subject, 1);
            return Peg.Match(this, subject, matchTimeProcessParam);
        }

        public IMatchResult Match(string subject)
        {
            ParameterChecker.CheckNotNull(subject, 1);
			// With no process parameter given, null is passed through.
			return Peg.Match(this, subject, null);
		}

		internal abstract PatternStyle Style { get; }

		/// <summary>
		/// Each Is* property compares Style with a single PatternStyle value, so exactly one of
		/// them holds for a given node.
		/// </summary>
		internal bool IsNormal
		{
			get { return this.Style == PatternStyle.Normal; }
		}

		internal bool IsRewind
		{
			get { return this.Style == PatternStyle.Rewind; }
		}

		internal bool IsMatchTimeMaster
		{
			get { return this.Style == PatternStyle.MatchTimeMaster; }
		}

		internal bool IsMatchTime
		{
			get { return this.Style == PatternStyle.MatchTime; }
		}

		internal bool IsDynamic
		{
			get { return this.Style == PatternStyle.Dynamic; }
		}

		internal abstract bool IsTerminal { get; }

		internal abstract int MatchTerminal(string subject, int offset);

		internal abstract int StartMatchChildren(out bool isTailChild);

		internal abstract Pattern GetChild(int index);

		internal abstract int MatchNextChild(
			int previousChild, 
			bool previousMatchResult,
			ref bool isMatch,
			ref bool isTailChild);
	}
}
