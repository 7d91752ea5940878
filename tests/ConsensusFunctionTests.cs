using System.Collections.Generic;
using System.IO;
using Xunit;

namespace DASACT.Tests
{
    /// <summary>
    /// Each consensus function on a small profile whose result follows by hand from the
    /// function's definition; the searches (Median, Asymmetric Median) on profiles where one
    /// candidate alone reaches the least cost.
    /// </summary>
    [Collection("Program")]
    public class ConsensusFunctionTests
    {
        // {A,B} in all three; {A,B,C} in two, against {A,B,D} in one; {D,E} against {C,E}.
        private const string Counted = "(((A,B),C),(D,E));\n(((A,B),D),(C,E));\n(((A,B),C),D,E);";
        // {A,B} in one tree, and no tree contradicts it.
        private const string Uncontradicted = "((A,B),C,D);\n(A,B,C,D);\n(A,B,C,D);";
        // No common cluster; the only triplet common to both, and the only nesting, is ab|e.
        private const string Crossed = "((A,B,C),(D,E));\n((A,B,D),(C,E));";
        // ab|c twice against ac|b once.
        private const string Triplets = "(((A,B),C),D);\n(((A,B),C),D);\n(((A,C),B),D);";
        private const string Identical = "((((A,B),C),D),E);\n((((A,B),C),D),E);";
        // Both trees hold a nested clade and an unresolved one.
        private const string Clades = "(((A,B),C),(D,E,F));\n(((A,B),C),(D,E,F));";
        // No cluster is in more than one tree.
        private const string Disjoint = "((A,B),C,D);\n((A,C),B,D);\n((A,D),B,C);";
        // A alone moves between the trees.
        private const string OneMoved = "((A,(B,C)),(D,E));\n(((A,B),C),(D,E));\n(((A,B),C),(D,E));";

        [Theory]
        [InlineData("Strict", Counted, "((A,B),C,D,E)")]
        [InlineData("Majority", Counted, "(((A,B),C),D,E)")]
        [InlineData("Loose", Uncontradicted, "((A,B),C,D)")]
        [InlineData("Loose and Majority", Counted, "(((A,B),C),D,E)")]
        [InlineData("Majority Plus", Uncontradicted, "((A,B),C,D)")]
        [InlineData("Frequency Difference", Counted, "(((A,B),C),D,E)")]
        [InlineData("Greedy", Counted, "(((A,B),C),(D,E))")]
        [InlineData("Nelson-Page", Counted, "(((A,B),C),D,E)")]
        [InlineData("Nelson-Page", Identical, "((A,B),C,D,E)")]
        [InlineData("Adams", Crossed, "((A,B),C,D,E)")]
        [InlineData("Adams", Uncontradicted, "(A,B,C,D)")]
        [InlineData("Durchshnitt", Crossed, "((A,B),C,D,E)")]
        [InlineData("Local", Triplets, "((A,B,C),D)")]
        [InlineData("Local", Clades, "(((A,B),C),(D,E,F))")]
        [InlineData("R*", Triplets, "(((A,B),C),D)")]
        [InlineData("Prune and Regraft", OneMoved, "((A,B,C),(D,E))")]
        [InlineData("Prune and Regraft", Identical, "((((A,B),C),D),E)")]
        [InlineData("Median", Counted, "(((A,B),C),D,E)")]
        [InlineData("Median", Disjoint, "(A,B,C,D)")]
        [InlineData("Asymmetric Median", Counted, "(((A,B),C),(D,E))")]
        public void A_consensus_function_gives_the_tree_its_definition_implies(string function, string profile, string expected)
        {
            Read(profile);
            Assert.Equal(expected, NewickHandler.ProcessConsensusFunction(function, new List<int>()));
        }

        private static void Read(string profile)
        {
            string path = Path.GetFullPath("profile-" + System.Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, profile);
            Assert.Equal("", NewickHandler.ProcessInputFile(path));
        }

        [Fact]
        public void The_searches_on_a_new_profile_use_candidates_of_its_own_taxa()
        {
            Read(Triplets);
            NewickHandler.ProcessConsensusFunction("Median", new List<int>());
            NewickHandler.ProcessConsensusFunction("Majority Plus", new List<int>());
            Read(Counted);
            Assert.Equal("(((A,B),C),D,E)", NewickHandler.ProcessConsensusFunction("Median", new List<int>()));
            Assert.Equal("(((A,B),C),D,E)", NewickHandler.ProcessConsensusFunction("Majority Plus", new List<int>()));
        }
    }
}
