/*
 * Composes the ZoomSliderVSX assembly with MEF as the editor does and checks that it exports
 * exactly one text-view margin provider, with the expected metadata and implementing type. Parts
 * found by V1 attribute discovery go into a catalog, then an export provider, which is queried
 * with metadata read as a string-keyed dictionary.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Composition;
using Microsoft.VisualStudio.Text.Editor;
using Xunit;

namespace ZoomSliderVSX.Tests
{
    public class ZoomSliderFactoryTests
    {
        [Fact]
        public async Task EditorComposesTheZoomSlideBarMarginProvider()
        {
            // Discover the parts as Visual Studio's editor does. Discovery reports load errors for
            // the WPF types (PresentationFramework is not on Linux); those are not checked here.
            var discovery = new AttributedPartDiscoveryV1(Resolver.DefaultInstance);
            var parts = await discovery.CreatePartsAsync(Assembly.Load("ZoomSliderVSX"));
            var catalog = ComposableCatalog.Create(Resolver.DefaultInstance).AddParts(parts);
            var exportProvider = CompositionConfiguration.Create(catalog)
                .CreateExportProviderFactory().CreateExportProvider();

            // Assert.Single fails on zero or several providers, so adding another margin provider
            // to the assembly breaks this test.
            var export = Assert.Single(
                exportProvider.GetExports<IWpfTextViewMarginProvider, IDictionary<string, object>>());
            Assert.Equal("ZoomSlideBar", export.Metadata["Name"]);
            Assert.Equal("Bottom", export.Metadata["MarginContainer"]);
            // Multi-valued entries such as After, ContentTypes and TextViewRoles are compared as
            // sequences.
            Assert.Equal(new[] { "HorizontalScrollBar" }, export.Metadata["After"]);
            Assert.Equal(new[] { "text" }, export.Metadata["ContentTypes"]);
            Assert.Equal(new[] { "ZOOMABLE" }, export.Metadata["TextViewRoles"]);
            // Reading Value creates the provider instance.
            Assert.Equal("ZoomSliderVSX.ZoomSliderFactory", export.Value.GetType().FullName);
        }
    }
}
