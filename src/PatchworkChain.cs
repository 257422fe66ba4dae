using System.Linq;
using System.Text;

namespace SplineCreator
{
    /// <summary>
    /// One Patchwork Chain
    /// </summary>
    public class PatchworkChain : SliStringable
    {
        /// <summary>
        /// Length of one Segment
        /// </summary>
        public float LenOneSegment { get; set; }
        /// <summary>
        /// The Chain Of Transitions
        /// </summary>
        public char[] ChainOfTransition { get; set; }
        /// <summary>
        /// The WeightFacts
        /// </summary>
        public int[] ChainOfWeightFact { get; set; }
        /// <summary>
        /// Invertible
        /// </summary>
        public int[] Invertable { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PatchworkChain"/> class.
        /// </summary>
        /// <param name="lenOneSegment">The length of one segment.</param>
        /// <param name="chainOfTransition">The chain of transition.</param>
        /// <param name="chainOfWeightFact">The chain of weight fact.</param>
        /// <param name="invertable">The invertable.</param>
        public PatchworkChain(float lenOneSegment, char[] chainOfTransition, int[] chainOfWeightFact, int[] invertable)
        {
            LenOneSegment = lenOneSegment;
            ChainOfTransition = chainOfTransition;
            ChainOfWeightFact = chainOfWeightFact;
            Invertable = invertable;
        }

        public PatchworkChain()
        {
            
        }


        public override string ToSliString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[patchwork_chain]");
            // string.Join concatenates the chars and numbers without a separator. Multi-digit
            // weights therefore merge, for example 1 and 23 give "123". LenOneSegment is not
            // exported. Null arrays, as the parameterless constructor leaves them, become empty
            // lines.
            sb.AppendLine(string.Join("", ChainOfTransition ?? new char[0]));
            sb.AppendLine(string.Join("", ChainOfWeightFact ?? new int[0]));
            sb.AppendLine(string.Join("", Invertable ?? new int[0]));

            return sb.ToString();
        }
    }
}
