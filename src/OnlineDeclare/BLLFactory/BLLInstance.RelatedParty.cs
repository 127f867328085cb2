/*
 * Static factory methods each hand back a new business-logic object behind its IBLL interface,
 * choosing what to return from the process-wide PublicInfo.DataSourceType value as it stands at
 * the moment of the call. When that value is Local, the method constructs the matching concrete
 * class. Nothing is cached, so every call yields a separate instance. For Webservice the OD_GL_,
 * OD_HG_ and OD_TW_ factories return null, while the OD_SD_A_N_ factories throw instead, and any
 * other value throws System.Exception in every method. No method calls another, so they can be
 * used in any order.
 */
using System;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLL;
using Pelbevio.eTax.Common.Model;
using IOD_GL_G109000_2 = Pelbevio.eTax.OnlineDeclare.IBLL.IOD_GL_G109000_2;
namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
	public sealed partial class BLLInstance
	{
		/// <summary>
		/// Returns a new OD_GL_G109000_2 typed as its interface when the data source is Local, null
		/// when it is Webservice, and throws otherwise. The setting is read again on each call, so
		/// changing PublicInfo.DataSourceType at run time changes what later calls return, while
		/// objects already handed out are unaffected. The factories that follow, down to
		/// CreateOD_TW_YJNZZSQK, keep this same three-way shape.
		/// </summary>
		public static IOD_GL_G109000_2 CreateOD_GL_G109000_2()
		{
			// The switch evaluates PublicInfo.DataSourceType once to pick a case. The default
			// branch reads it again only to build its message.
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G109000_2();
				// Webservice yields null rather than an object. A caller that may run in that mode
				// must test the result before using it, or its first member call raises
				// NullReferenceException.
				case EnumDataSourceType.Webservice:
					return null;
				// Every value other than the two named ones ends here, including a number cast to
				// the enum that has no name. The message is the fixed text followed directly by
				// ToString with no separator, so a cast value of 7 produces a message ending in
				// DataSourceType7.
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Same Local, Webservice and default handling as CreateOD_GL_G109000_2, producing an
		/// OD_GL_G109000_3. Its interface name is resolved through the plain using directives,
		/// since no alias is declared for it.
		/// </summary>
		public static IOD_GL_G109000_3 CreateOD_GL_G109000_3()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G109000_3();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// A null result here can only mean Webservice mode, because the default case never returns
		/// and the Local case always constructs an object.
		/// </summary>
		public static IOD_GL_G110000_1 CreateOD_GL_G110000_1()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G110000_1();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Same selection again, this time for OD_GL_G110000_2. A caller that receives an object
		/// gets a fresh one that no earlier call has seen.
		/// </summary>
		public static IOD_GL_G110000_2 CreateOD_GL_G110000_2()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G110000_2();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_G110000_3 CreateOD_GL_G110000_3()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G110000_3();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Each Local call constructs a separate OD_GL_G111000, so state held in one returned
		/// object is not visible through another. A caller that needs one shared instance must keep
		/// the reference itself.
		/// </summary>
		public static IOD_GL_G111000 CreateOD_GL_G111000()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G111000();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Builds OD_GL_G112000 under the same rules. The QD variant further down has its own
		/// factory and interface.
		/// </summary>
		public static IOD_GL_G112000 CreateOD_GL_G112000()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G112000();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Same null-for-Webservice handling, producing an OD_GL_G113010.
		/// </summary>
		public static IOD_GL_G113010 CreateOD_GL_G113010()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G113010();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_G113020 CreateOD_GL_G113020()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G113020();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Same selection for OD_GL_G114010. Its neighbours for G114020 and G114030 differ only in
		/// the type they construct.
		/// </summary>
		public static IOD_GL_G114010 CreateOD_GL_G114010()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G114010();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_G114020 CreateOD_GL_G114020()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G114020();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_G114030 CreateOD_GL_G114030()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G114030();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// OD_GL_G112000QD is created separately from CreateOD_GL_G112000. The two factories return
		/// different interfaces and separate objects, so one result cannot stand in for the other.
		/// </summary>
		public static IOD_GL_G112000QD CreateOD_GL_G112000QD()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_G112000QD();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Same three-way handling, producing an OD_GL_Bgb for Local and null for Webservice.
		/// </summary>
		public static IOD_GL_Bgb CreateOD_GL_Bgb()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_Bgb();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_Wxzcb CreateOD_GL_Wxzcb()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_Wxzcb();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Builds OD_GL_Rtzjb under the same rules. A caller switching data source mid-session gets
		/// null from the next call once Webservice is set.
		/// </summary>
		public static IOD_GL_Rtzjb CreateOD_GL_Rtzjb()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_Rtzjb();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// The OD_GL_LW_ factories keep the null-for-Webservice rule. Callers combining their
		/// results should check each one separately.
		/// </summary>
		public static IOD_GL_LW_Lwjyb CreateOD_GL_LW_Lwjyb()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_LW_Lwjyb();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_LW_Jwlwjy CreateOD_GL_LW_Jwlwjy()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_LW_Jwlwjy();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Same selection for OD_GL_GX_Gxjyb. The result for Webservice is null here too, not an
		/// exception.
		/// </summary>
		public static IOD_GL_GX_Gxjyb CreateOD_GL_GX_Gxjyb()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_GX_Gxjyb();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_GX_Gxdxxx CreateOD_GL_GX_Gxdxxx()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_GX_Gxdxxx();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Builds OD_GL_Gljyhzb for Local. The default branch throws with the same message text
		/// used throughout the class.
		/// </summary>
		public static IOD_GL_Gljyhzb CreateOD_GL_Gljyhzb()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_Gljyhzb();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_Glgxb CreateOD_GL_Glgxb()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_Glgxb();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_Gdzcb CreateOD_GL_Gdzcb()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_Gdzcb();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Same handling for OD_GL_Dwzfkxqkb, which is the last of the single-table OD_GL_
		/// factories before the DWTZ group.
		/// </summary>
		public static IOD_GL_Dwzfkxqkb CreateOD_GL_Dwzfkxqkb()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_Dwzfkxqkb();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}


		/// <summary>
		/// The DWTZ factories, from here down to CreateOD_GL_DWTZ, keep the null-for-Webservice
		/// rule. In Webservice mode every one of them returns null, not only some.
		/// </summary>
		public static IOD_GL_DWTZ_Xxb CreateOD_GL_DWTZ_Xxb()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_DWTZ_Xxb();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_DWTZ_Sfxx CreateOD_GL_DWTZ_Sfxx()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_DWTZ_Sfxx();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Builds OD_GL_DWTZ_Gxqk under the same rules. A fresh instance is created on every Local
		/// call.
		/// </summary>
		public static IOD_GL_DWTZ_Gxqk CreateOD_GL_DWTZ_Gxqk()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_DWTZ_Gxqk();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_DWTZ_Gfxx CreateOD_GL_DWTZ_Gfxx()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_DWTZ_Gfxx();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_DWTZ_Gdxx CreateOD_GL_DWTZ_Gdxx()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_DWTZ_Gdxx();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// CreateOD_GL_DWTZ, like CreateOD_GL_LW and CreateOD_GL_GX below it, is a separate factory
		/// from the DWTZ, LW_ and GX_ ones above. Each call constructs only its own type and never
		/// invokes those other factories.
		/// </summary>
		public static IOD_GL_DWTZ CreateOD_GL_DWTZ()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_DWTZ();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_LW CreateOD_GL_LW()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_LW();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_GL_GX CreateOD_GL_GX()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_GL_GX();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}


		/// <summary>
		/// The OD_HG_ and OD_TW_ factories keep the null-for-Webservice rule of the OD_GL_ ones.
		/// Only the OD_SD_A_N_ group further down differs.
		/// </summary>
		public static IOD_HG_JHXZ CreateOD_HG_JHXZ()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_HG_JHXZ();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		public static IOD_HG_WSDKQD CreateOD_HG_WSDKQD()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_HG_WSDKQD();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Same handling, producing an OD_TW_QDJXSEQK for Local.
		/// </summary>
		public static IOD_TW_QDJXSEQK CreateOD_TW_QDJXSEQK()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_TW_QDJXSEQK();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// This is the last factory in the class that returns null for Webservice. Everything after
		/// it throws in that mode.
		/// </summary>
		public static IOD_TW_YJNZZSQK CreateOD_TW_YJNZZSQK()
		{
			switch ( PublicInfo.DataSourceType )
			{
				case EnumDataSourceType.Local:
					return new OD_TW_YJNZZSQK();
				case EnumDataSourceType.Webservice:
					return null;
				default:
					throw new System.Exception( "Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString() );
			}
		}

		/// <summary>
		/// Unlike the factories above, this one never returns null. Local builds a new
		/// OD_SD_A_N_000000, and every other value, Webservice included, throws. Callers that
		/// handle null from the other factories must catch an exception here instead if Webservice
		/// mode is possible.
		/// </summary>
		public static IOD_SD_A_N_000000 CreateOD_SD_A_N_000000()
		{
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Local:
                    return new OD_SD_A_N_000000();
                // Webservice has no statements of its own and shares the default section, which C#
                // permits for stacked case labels. In Webservice mode the message therefore ends
                // in DataSourceTypeWebservice.
                case EnumDataSourceType.Webservice:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
		}

		/// <summary>
		/// Same Local-or-throw handling as CreateOD_SD_A_N_000000, producing an OD_SD_A_N_000000_1.
		/// A successful call always returns a non-null object.
		/// </summary>
		public static IOD_SD_A_N_000000_1 CreateOD_SD_A_N_000000_1()
		{
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Local:
                    return new OD_SD_A_N_000000_1();
                case EnumDataSourceType.Webservice:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
		}

		/// <summary>
		/// Builds OD_SD_A_N_000000_2. Webservice falls through to the exception exactly as in the
		/// method above.
		/// </summary>
		public static IOD_SD_A_N_000000_2 CreateOD_SD_A_N_000000_2()
		{
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Local:
                    return new OD_SD_A_N_000000_2();
                case EnumDataSourceType.Webservice:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
		}

		public static IOD_SD_A_N_000000_3 CreateOD_SD_A_N_000000_3()
		{
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Local:
                    return new OD_SD_A_N_000000_3();
                case EnumDataSourceType.Webservice:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
		}

		/// <summary>
		/// Same Local-or-throw rule for OD_SD_A_N_100000. Only the Local case produces a result.
		/// </summary>
		public static IOD_SD_A_N_100000 CreateOD_SD_A_N_100000()
		{
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Local:
                    return new OD_SD_A_N_100000();
                case EnumDataSourceType.Webservice:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
		}

		/// <summary>
		/// Builds OD_SD_A_N_101010. The Webservice and default labels share one throwing section.
		/// </summary>
		public static IOD_SD_A_N_101010 CreateOD_SD_A_N_101010()
		{
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Local:
                    return new OD_SD_A_N_101010();
                case EnumDataSourceType.Webservice:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
		}

		public static IOD_SD_A_N_101020 CreateOD_SD_A_N_101020()
		{
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Local:
                    return new OD_SD_A_N_101020();
                case EnumDataSourceType.Webservice:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
		}

		/// <summary>
		/// Same handling for OD_SD_A_N_102010. A caller in Webservice mode gets an exception, never
		/// null.
		/// </summary>
		public static IOD_SD_A_N_102010 CreateOD_SD_A_N_102010()
		{
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Local:
                    return new OD_SD_A_N_102010();
                case EnumDataSourceType.Webservice:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
		}

		public static IOD_SD_A_N_102020 CreateOD_SD_A_N_102020()
		{
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Local:
                    return new OD_SD_A_N_102020();
                case EnumDataSourceType.Webservice:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
		}

		/// <summary>
		/// Last factory in the class. It follows the OD_SD_A_N_ rule: a new OD_SD_A_N_103000 for
		/// Local, and System.Exception for Webservice or any other value.
		/// </summary>
		public static IOD_SD_A_N_103000 CreateOD_SD_A_N_103000()
		{
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.Local:
                    return new OD_SD_A_N_103000();
                case EnumDataSourceType.Webservice:
                default:
                    throw new System.Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
		}
	}
}
