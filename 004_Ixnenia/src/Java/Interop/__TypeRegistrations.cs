/*
 * Lets the Java interop runtime turn Java class names from two packages into managed types.
 * RegisterPackages hands TypeManager the package names and one lookup delegate for each package.
 * On its first call, a delegate builds its package's "javaName:managedName" table. Lookup then
 * resolves a class name through that table.
 */
using System;

namespace Java.Interop {
	class __TypeRegistrations {

		static  string[] package_com_ixnenia_materialedittext_mappings;
		static  string[] package_com_ixnenia_materialedittext_validation_mappings;

		public static void RegisterPackages ()
		{
			string[] packages = new string[] {
				"com/ixnenia/materialedittext",
				"com/ixnenia/materialedittext/validation",
			};
			// Entries pair by position with the packages array, so entry i must resolve classes of
			// package i.
			Converter<string, Type>[] typeLookup = new Converter<string, Type> [] {
				(klass) => lookup_com_ixnenia_materialedittext_package (klass),
				(klass) => lookup_com_ixnenia_materialedittext_validation_package (klass),
			};
			TypeManager.RegisterPackages (packages, typeLookup);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var t   = TypeManager.LookupTypeMapping (mappings, javaType);
			// A class name missing from the table yields null instead of throwing.
			if (t == null)
				return null;
			return Type.GetType (t);
		}
		static Type lookup_com_ixnenia_materialedittext_package (string klass)
		{
			if (package_com_ixnenia_materialedittext_mappings == null) {
				// Each entry puts the Java name before the colon and the managed name after it;
				// for example, com/ixnenia/materialedittext/Colors maps to
				// Ixnenia.MaterialEditText.Colors.
				package_com_ixnenia_materialedittext_mappings = new string[] {
				"com/ixnenia/materialedittext/BuildConfig:Ixnenia.MaterialEditText.BuildConfig",
				"com/ixnenia/materialedittext/Colors:Ixnenia.MaterialEditText.Colors",
				"com/ixnenia/materialedittext/MaterialAutoCompleteTextView:Ixnenia.MaterialEditText.MaterialAutoCompleteTextView",
				"com/ixnenia/materialedittext/MaterialEditText:Ixnenia.MaterialEditText.MaterialEditText",
				"com/ixnenia/materialedittext/MaterialMultiAutoCompleteTextView:Ixnenia.MaterialEditText.MaterialMultiAutoCompleteTextView",
				};
			}
			return Lookup (package_com_ixnenia_materialedittext_mappings, klass);
		}
		static Type lookup_com_ixnenia_materialedittext_validation_package (string klass)
		{
			if (package_com_ixnenia_materialedittext_validation_mappings == null) {
				// The managed namespace here is Validations, while the Java package is validation.
				package_com_ixnenia_materialedittext_validation_mappings = new string[] {
				"com/ixnenia/materialedittext/validation/METLengthChecker:Ixnenia.MaterialEditText.Validations.METLengthChecker",
				"com/ixnenia/materialedittext/validation/METValidator:Ixnenia.MaterialEditText.Validations.METValidator",
				"com/ixnenia/materialedittext/validation/RegexpValidator:Ixnenia.MaterialEditText.Validations.RegexpValidator",
				};
			}
			return Lookup (package_com_ixnenia_materialedittext_validation_mappings, klass);
		}
	}
}
