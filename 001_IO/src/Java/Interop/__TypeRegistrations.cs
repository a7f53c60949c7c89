/*
 * Registers a lookup for the io/branch/referral Java package with TypeManager, so Java class names
 * in that package resolve to .NET types through a table of name pairs built on first use.
 */
namespace Java.Interop
{
	internal class __TypeRegistrations {
		/// <summary>
		/// Each entry holds a Java class name, a colon, then the managed type name.
		/// </summary>
		static string[] package_io_branch_referral_mappings;

		public __TypeRegistrations ()
		{
		}

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages(
					new string[]{"io/branch/referral"},
					new System.Converter<string, System.Type> [] {
							(System.Converter<string, System.Type>) lookup_io_branch_referral_package
					}
			);
		}

		static System.Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);

			// A Java name with no entry yields null rather than a type.
			if (t == null)
				return null;

			// For example, io/branch/referral/Branch resolves to
			// IO.Branch.Referral.AndroidNativeBranch.
			return System.Type.GetType(t);
		}

		static System.Type lookup_io_branch_referral_package (string klass)
		{
			// The table is built on the first call and reused after that.
			if (package_io_branch_referral_mappings == null) {
				package_io_branch_referral_mappings = new string [] {
					"io/branch/referral/Branch:IO.Branch.Referral.AndroidNativeBranch",
					"io/branch/referral/Branch$BranchActivityLifeCycleObserver:IO.Branch.Referral.AndroidNativeBranch/BranchActivityLifeCycleObserver",
					"io/branch/referral/Branch$BranchPostTask:IO.Branch.Referral.AndroidNativeBranch/BranchPostTask",
					"io/branch/referral/Branch$CreditHistoryOrder:IO.Branch.Referral.AndroidNativeBranch/CreditHistoryOrder",
					"io/branch/referral/Branch$CUSTOM_REFERRABLE_SETTINGS:IO.Branch.Referral.AndroidNativeBranch/CUSTOM_REFERRABLE_SETTINGS",
					"io/branch/referral/Branch$getShortLinkTask:IO.Branch.Referral.AndroidNativeBranch/GetShortLinkTask",
					"io/branch/referral/Branch$SESSION_STATE:IO.Branch.Referral.AndroidNativeBranch/SESSION_STATE",
					"io/branch/referral/Branch$ShareLinkBuilder:IO.Branch.Referral.AndroidNativeBranch/ShareLinkBuilder",
				};
			}
			return Lookup (package_io_branch_referral_mappings, klass);
		}
	}
}
