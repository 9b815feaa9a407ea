/*
 * Tells the WinRT interop layer which COM interfaces managed objects expose when they are handed
 * to native code. A module initializer registers two lookups keyed by System.Type. One maps two
 * collection types to interface entries, and the other gives those types a runtime class name.
 * Both return null for any other type. Each sealed class below implements IWinRTExposedTypeDetails
 * and returns a fixed list of entries, each pairing an IID with the vtable pointer that native
 * callers invoke through. A type is tied to its details class by the WinRTExposedType attribute,
 * as App is tied to Velrero_AppWinRTTypeDetails.
 */
#pragma warning disable 0108 // new keyword hiding
#pragma warning disable 0114 // new keyword hiding
#pragma warning disable 0169 // Library-wide auto-generated suppressions


namespace WinRT.VelreroGenericHelpers
{
    /// <summary>
    /// The vtable lookup class for the .NET libraries in this Velrero component.
    /// </summary>
    internal static class GlobalVtableLookup
    {
        // The module initializer ensures this method is called when the
        // containing module is first loaded.
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void InitializeGlobalVtableLookup()
        {
            // A module initializer runs before any other code in the module, so both lookups are
            // in place before these types can be passed out. The two lookups recognise the same
            // two names, so a type that gets interface entries also gets a class name.
            ComWrappersSupport.RegisterTypeComInterfaceEntriesLookup(LookupVtableEntries);
            ComWrappersSupport.RegisterTypeRuntimeClassNameLookup(LookupRuntimeClassName);
        }

        /// <summary>
        /// Matches on the full name text, not with a typeof check, so only those exact names hit.
        /// For example, System.Collections.Specialized.ReadOnlyList matches, but a nested type,
        /// whose name contains a plus sign, or a type with the same short name in another namespace
        /// falls through to null.
        /// </summary>
        private static global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] LookupVtableEntries(global::System.Type type)
        {
			// Type.ToString gives the namespace-qualified name without the assembly, e.g.
			// System.Collections.Specialized.ReadOnlyList.
			string name = type.ToString();
			if (
				name == "System.Collections.Specialized.SingleItemReadOnlyList" || 
				name == "System.Collections.Specialized.ReadOnlyList"
			)
			{
				// A new array is built on every call, and the list object is exposed through the
				// non-generic IList and IEnumerable interfaces.
				return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
				{
					new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
					{
						// The IID is what a native QueryInterface asks for, and Vtable is the
						// function table returned for it.
						IID = ABI.System.Collections.IListMethods.IID,
						Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr
					},
					new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
					{
						IID = ABI.System.Collections.IEnumerableMethods.IID,
						Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr
					}
				};
			}
            // Every other type gets null here. This includes generic types, whose names end in
            // type arguments such as List`1[System.Int32] and so never equal the two strings.
            return null;
        }

        /// <summary>
        /// Reports the same two types under the IBindableVector name, which lines up with the IList
        /// entry above, since IList is projected to WinRT as IBindableVector.
        /// </summary>
        private static string LookupRuntimeClassName(global::System.Type type)
        {
			string name = type.ToString();
			if (
				name == "System.Collections.Specialized.SingleItemReadOnlyList" || 
				name == "System.Collections.Specialized.ReadOnlyList"
			)
				return "Microsoft.UI.Xaml.Interop.IBindableVector";
			// A type not named above gets no class name from this lookup.
			return null;
		}
    }
}

namespace WinRT.VelreroVtableClasses
{
    /// <summary>
    /// Exposes a single IComponentConnector entry and nothing else.
    /// </summary>
    internal sealed class Velrero_UserControls_TitlePage_TitlePage_obj1_BindingsWinRTTypeDetails : WinRT.IWinRTExposedTypeDetails
    {
        /// <summary>
        /// Returns a new one-element array on each call, so a caller can keep or change it without
        /// affecting later results.
        /// </summary>
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
			return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
			{
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.AbiToProjectionVftablePtr
        		}
			};
        }
    }
    /// <summary>
    /// Holds eight entries: the UIElement, FrameworkElement, Control and Page override interfaces,
    /// IAnimationObject, IVisualElement and IVisualElement2, and IComponentConnector.
    /// </summary>
    internal sealed class Velrero_Pages_TableSampleWinRTTypeDetails : WinRT.IWinRTExposedTypeDetails
    {
        /// <summary>
        /// Like every method below, it builds a new array per call, with the entries in the fixed
        /// order written here.
        /// </summary>
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
			return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
			{
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.IUIElementOverridesMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.IUIElementOverridesMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Composition.IAnimationObjectMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Composition.IAnimationObjectMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Composition.IVisualElementMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Composition.IVisualElementMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Composition.IVisualElement2Methods.IID,
        		  Vtable = ABI.Microsoft.UI.Composition.IVisualElement2Methods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.IFrameworkElementOverridesMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.IFrameworkElementOverridesMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.Controls.IControlOverridesMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Controls.IControlOverridesMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  // IPageOverrides is the only entry this list has beyond the TitlePage list
        		  // further down, which otherwise holds the same seven entries in the same order.
        		  IID = ABI.Microsoft.UI.Xaml.Controls.IPageOverridesMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Controls.IPageOverridesMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.AbiToProjectionVftablePtr
        		}
			};
        }
    }
    /// <summary>
    /// Named in App's WinRTExposedType attribute, it exposes the application override interface and
    /// IXamlMetadataProvider, which App declares in its base list.
    /// </summary>
    internal sealed class Velrero_AppWinRTTypeDetails : WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
			return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
			{
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.IApplicationOverridesMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.IApplicationOverridesMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  // The same IXamlMetadataProvider entry is also the sole entry of the
        		  // XamlMetaDataProvider details further down.
        		  IID = ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.AbiToProjectionVftablePtr
        		}
			};
        }
    }
    /// <summary>
    /// Holds one entry, IXamlMember.
    /// </summary>
    internal sealed class Velrero_Velrero_XamlTypeInfo_XamlMemberWinRTTypeDetails : WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
			return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
			{
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.Markup.IXamlMemberMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Markup.IXamlMemberMethods.AbiToProjectionVftablePtr
        		}
			};
        }
    }
    /// <summary>
    /// Holds seven entries, the TableSample list minus IPageOverrides. It keeps the Control and
    /// FrameworkElement override interfaces but adds no page interface.
    /// </summary>
    internal sealed class Velrero_UserControls_TitlePageWinRTTypeDetails : WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
			return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
			{
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.IUIElementOverridesMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.IUIElementOverridesMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Composition.IAnimationObjectMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Composition.IAnimationObjectMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Composition.IVisualElementMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Composition.IVisualElementMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Composition.IVisualElement2Methods.IID,
        		  Vtable = ABI.Microsoft.UI.Composition.IVisualElement2Methods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.IFrameworkElementOverridesMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.IFrameworkElementOverridesMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.Controls.IControlOverridesMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Controls.IControlOverridesMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  // IComponentConnector comes last here, as in the TableSample and
        		  // FilterFlyoutText lists.
        		  IID = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.AbiToProjectionVftablePtr
        		}
			};
        }
    }
    /// <summary>
    /// Holds one entry, IXamlType.
    /// </summary>
    internal sealed class Velrero_Velrero_XamlTypeInfo_XamlUserTypeWinRTTypeDetails : WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
			return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
			{
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.Markup.IXamlTypeMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Markup.IXamlTypeMethods.AbiToProjectionVftablePtr
        		}
			};
        }
    }
    /// <summary>
    /// Holds one entry, IXamlMetadataProvider, the same interface App lists as its second entry.
    /// </summary>
    internal sealed class Velrero_Velrero_XamlTypeInfo_XamlMetaDataProviderWinRTTypeDetails : WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
			return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
			{
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.AbiToProjectionVftablePtr
        		}
			};
        }
    }
    /// <summary>
    /// Holds two entries: the FlyoutBase override interface and IComponentConnector. No UIElement
    /// or composition entries appear, because FlyoutBase is not a UIElement in WinUI.
    /// </summary>
    internal sealed class Velrero_UserControls_DataGridView_FilterFlyoutTextWinRTTypeDetails : WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
			return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
			{
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  // Taking this entry out would leave the list with IComponentConnector alone,
        		  // like the details for TitlePage_obj1_Bindings above.
        		  IID = ABI.Microsoft.UI.Xaml.Controls.Primitives.IFlyoutBaseOverridesMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Controls.Primitives.IFlyoutBaseOverridesMethods.AbiToProjectionVftablePtr
        		},
        		new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
				{
        		  IID = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.IID,
        		  Vtable = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.AbiToProjectionVftablePtr
        		}
			};
        }
    }
}
