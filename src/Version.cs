#pragma warning disable 1591

namespace Sage.CloudID.OAuthClient.WinForms
{
    internal class ThisAssembly
    {
        public class Git
        {
            public const string Branch = "undefined";
            public const string Commit = "7dc541c";
            public const string Sha = "7dc541cb87f01a295ff9b075d01d03ff09c7888c";
            public const string CommitDate = "2021-03-08T15:35:15+00:00";
            /// <summary>
            /// The tag reads BaseTag, then Commits (2), then "g" plus the short Commit.
            /// </summary>
            public const string Tag = "2.3.0-2-g7dc541c";
            public const string BaseTag = "2.3.0";
            public const string Commits = "2";
            public const string RepositoryUrl = "https://repo.example/vendor/client_library";
            public const bool IsDirty = false;
            /// <summary>
            /// Holds the same value as IsDirty, but as text.
            /// </summary>
            public const string IsDirtyString = "false";
            public class BaseVersion
            {
                public const string Major = "2";
                public const string Minor = "3";
                public const string Patch = "0";
            }
            public class SemVer
            {
                public const string Major = "2";
                public const string Minor = "3";
                /// <summary>
                /// Patch 2 equals BaseVersion.Patch 0 plus Commits 2.
                /// </summary>
                public const string Patch = "2";
                public const string Label = "";
                /// <summary>
                /// Empty because Label is empty.
                /// </summary>
                public const string DashLabel = "";
                public const string Source = "Tag";
            }
        }
    }
}
#pragma warning restore 1591
