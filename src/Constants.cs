/*
 * Supplies program-wide values: the assembly's display title, the path of a Resources folder, and
 * fixed label and description strings grouped by topic. The two properties are recomputed on every
 * read and keep no cached state, so their results track the assembly metadata and the process's
 * current working directory at the moment of the call. The nested static classes hold only
 * compile-time string constants.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;

namespace DASACT
{
    /// <summary>
    /// Holds only static members, so callers read its values through the type name.
    /// </summary>
    internal class Constants
    {
        #region Assembly Attribute Accessors

        /// <summary>
        /// Looks at the first AssemblyTitleAttribute only, and ignores inherited attributes because
        /// the second argument to GetCustomAttributes is false.
        /// </summary>
        static public string AssemblyTitle
        {
            get
            {
                // Get all Title attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // If the course file doesn't have the attribute, just return the file's name
                if (attributes.Length > 0)
                {
                    // The cast cannot fail, because GetCustomAttributes was filtered to this
                    // attribute type.
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // An empty title is treated the same as a missing attribute, so control falls
                    // through to the file-name fallback below.
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Built from the current working directory, not from the assembly's location. Launching
        /// the program from another folder, or changing the directory at run time, changes the
        /// result.
        /// </summary>
        static public string ResourcesDirectory
        {
            get
            {
                // Uses Windows backslash separators and ends with one, so a file name can be
                // concatenated directly. For example, a working directory of C:\work gives
                // C:\work\Resources\.
                return System.IO.Directory.GetCurrentDirectory() + "\\Resources\\";
            }
        }
        #endregion

        /// <summary>
        /// Name is the group's heading. Every other member comes in pairs: each XLabel has a
        /// matching XDescription with the same X prefix, nine pairs in all.
        /// </summary>
        public static class AxiomaticProperties
        {
            public const string Name = "Axiomatic";
            public const string ParetoOptimalityLabel = "Pareto Optimality";
            public const string DictatorshipLabel = "Dictatorship";
            public const string CoParetoOptimalityLabel = "Co-Pareto Optimality";
            public const string TernaryParetoOptimalityLabel = "Ternary Pareto Optimality";
            public const string NestingPreservationLabel = "Nesting Preservation";
            public const string QualityStrongPresenceLabel = "Quality Strong Presence";
            public const string StrongPresenceLabel = "Strong Presence";
            public const string UpperStrongPresenceLabel = "Upper Strong Presence";
            public const string BetweennessLabel = "Betweenness";

            /// <summary>
            /// Descriptions are plain sentences with no formatting placeholders, so they can be
            /// shown exactly as stored.
            /// </summary>
            public const string ParetoOptimalityDescription = "The consensus tree will contain the clusters present in all the trees.";
            public const string DictatorshipDescription = "An input tree dictates over the consensus tree by having all of its clusters included in the consensus tree.";
            public const string CoParetoOptimalityDescription = "Every cluster from the consensus tree must appear in at least one of the input tree.";
            public const string TernaryParetoOptimalityDescription = "A common separation of two taxa from a third taxon among every input tree must be respected in the consensus tree.";
            public const string NestingPreservationDescription = "If two subsets are nested from each other in every input tree, they must also be nested in the consensus tree.";
            public const string QualityStrongPresenceDescription = "Any two clusters of the consensus tree that are nested from each other must also be nested in every input tree.";
            public const string StrongPresenceDescription = "If two subsets are nested in the consensus tree, they must be nested in all the trees of the profile.";
            public const string UpperStrongPresenceDescription = "The clusters of the consensus tree have to be nested in S in each tree of the profile.";
            public const string BetweennessDescription = "For every family of clusters from the input trees there must be a cluster in the consensus tree that includes the intersection and is included in the union of the family.";
        }

        /// <summary>
        /// Laid out the same way as AxiomaticProperties: a Name heading and seventeen
        /// Label/Description pairs that share their prefix. Keep the pairs matched when adding or
        /// renaming a function.
        /// </summary>
        public static class ConsensusFunctions
        {
            public const string Name = "Consensus";
            public const string StrictLabel = "Strict";
            public const string MajorityLabel = "Majority";
            public const string ProjectionLabel = "Projection";
            public const string OligarchyLabel = "Oligarchy";
            public const string LooseLabel = "Loose";
            public const string GreedyLabel = "Greedy";
            public const string NelsonPageLabel = "Nelson-Page";
            public const string AdamsLabel = "Adams";
            public const string DurchshnittLabel = "Durchshnitt";
            public const string MedianLabel = "Median";
            public const string AsymmetricMedianLabel = "Asymmetric Median";
            public const string MajorityPlusLabel = "Majority Plus";
            public const string LooseAndMajorityLabel = "Loose and Majority";
            public const string FrequencyDifferenceLabel = "Frequency Difference";
            public const string PruneAndRegraftLabel = "Prune and Regraft";
            /// <summary>
            /// The constant's name spells out the symbol, while its text is the short form R*.
            /// </summary>
            public const string RStarLabel = "R*";
            public const string LocalLabel = "Local";

            public const string StrictDescription = "Considers only the clusters appearing in all trees.";
            public const string MajorityDescription = "Made of clusters that are present in at least half of the trees.";
            public const string ProjectionDescription = "The consensus tree is determined by one specific input tree.";
            public const string OligarchyDescription = "The clusters common to a subset of input trees forms the consensus.";
            public const string LooseDescription = "Considers clusters compatible with all trees of the profile.";
            public const string GreedyDescription = "Taking the most frequent clusters of the profile as long as they are compatible with the clusters already taken.";
            public const string NelsonPageDescription = "Taking the most frequent compatible clusters (appearing more than once), and in case of tie, by taking the intersection.";
            public const string AdamsDescription = "The consensus tree is built from the set commonly nested in all input trees.";
            public const string DurchshnittDescription = "Takes the intersection of all clusters at the same depth.";
            public const string MedianDescription = "Tree minimizing the symmetric difference distance to each input tree.";
            public const string AsymmetricMedianDescription = "Tree minimizing the difference between each input tree and the consensus tree.";
            public const string MajorityPlusDescription = "Made of clusters appearing in the profile more often than being not compatible.";
            public const string LooseAndMajorityDescription = "Made of the Loose function and the Majority function.";
            public const string FrequencyDifferenceDescription = "Takes clusters as long as they appear in the profile more frequently than any cluster not compatible with them.";
            public const string PruneAndRegraftDescription = "Uses the maximum agreement subtree, and rebuild the consensus tree from it.";
            /// <summary>
            /// The text contains the vertical bar of the ab|c triplet notation and a double space
            /// after "a,". Both are part of the stored string, and any code that splits or trims on
            /// those characters would alter it.
            /// </summary>
            public const string RStarDescription = "Evaluate, between the three possible ab|c, ac|b and bc|a for any triplets a,  b, c in S, which one appear strictly more often than the others, and build the biggest consensus tree whose ternary relation is in it.";
            public const string LocalDescription = "Smallest tree containing the ternary sets common to all input trees.";
        }

        /// <summary>
        /// These tab titles are separate strings from the Name constants above. For instance, the
        /// ConsensusFunctions tab text is "Consensus Functions", while ConsensusFunctions.Name is
        /// "Consensus", so one cannot be used in place of the other.
        /// </summary>
        public static class HelpTabs
        {
            public const string AboutProgram = "About Program";
            public const string Terminology = "Terminology";
            public const string ConsensusFunctions = "Consensus Functions";
            public const string AxiomaticProperties = "Axiomatic Properties";
            public const string FCA = "FCA";
            public const string DistanceDescriptions = "Distance Descriptions";
            /// <summary>
            /// Because these are const fields, their values are compiled into each place that
            /// references them. Changing one takes effect only after the referencing code is
            /// rebuilt.
            /// </summary>
            public const string NewickFormat = "Newick Format";
        }
    }
}
