/*
 * Describes each supported compiler by supplier, the kind of source it handles and whether it
 * needs a compile option. It also turns supplier values or names into these descriptions. Each
 * static property builds a new instance on every read, so two reads are never the same reference;
 * compare Supplier instead.
 */
using System;

namespace Zalnolia.SE.UICompiler.Core
{
	public abstract class CompileTypeBase
	{
		protected CompileTypeBase(CompileSupplier supplier, CompileEntityType entityType, bool requiresCompileOption)
		{
			EntityType = entityType;
			Supplier = supplier;
			RequiresCompileOption = requiresCompileOption;
		}
		public CompileEntityType EntityType { get; private set; }
		public CompileSupplier Supplier { get; private set; }
		public bool RequiresCompileOption { get; private set; }
	}

	public class CompileType : CompileTypeBase
	{
		public CompileType(CompileSupplier supplier, CompileEntityType entityType, bool requiresCompileOption)
			: base(supplier, entityType, requiresCompileOption)
		{
		}

		/// <summary>
		/// Any supplier added here also needs a case in CompileAgentFactory.CreateAgentFactory
		/// before batches of that type can run.
		/// </summary>
		public static CompileType FromSupplier(CompileSupplier supplier)
		{
			switch (supplier)
			{
				case CompileSupplier.ClosureCompilerLocal:
					return CompileType.ClosureCompilerLocal;
				case CompileSupplier.ClosureCompilerREST:
					return CompileType.ClosureCompilerREST;
				case CompileSupplier.YUICompressorCss:
					return CompileType.YUICompressorCss;
				case CompileSupplier.YUICompressorJavaScript:
					return CompileType.YUICompressorJavaScript;
				default:
					throw new InvalidOperationException("Non supported CompileSupplier: " + supplier.ToString());
			}
		}

		public static CompileType FromString(string supplierString)
		{
			// Enum.Parse is case-sensitive and throws ArgumentException for unknown names. A
			// numeric string such as "99" parses without error; if it matches no listed supplier,
			// it reaches the default case and throws InvalidOperationException.
			CompileSupplier supplier = (CompileSupplier)Enum.Parse(typeof(CompileSupplier), supplierString); 

			return FromSupplier(supplier);
		}

		/// <summary>
		/// Only the two Closure Compiler types require an option. The YUI types take none, which
		/// matches their empty option lists.
		/// </summary>
		public static CompileType ClosureCompilerLocal
		{
			get { return new CompileType(CompileSupplier.ClosureCompilerLocal, CompileEntityType.JavaScript, true); }
		}

		public static CompileType ClosureCompilerREST
		{
			get { return new CompileType(CompileSupplier.ClosureCompilerREST, CompileEntityType.JavaScript, true); }
		}

		public static CompileType YUICompressorCss
		{
			get { return new CompileType(CompileSupplier.YUICompressorCss, CompileEntityType.Css, false); }
		}

        public static CompileType YUICompressorJavaScript
        {
            get { return new CompileType(CompileSupplier.YUICompressorJavaScript, CompileEntityType.JavaScript, false); }
        }
	}
}
