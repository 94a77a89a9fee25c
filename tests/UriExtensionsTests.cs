/*
 * Checks that SetPort returns a Uri with the new port but the same scheme, host and path, while
 * the original Uri keeps its port.
 */
using System;
using PCEHR.Adaptor;
using Xunit;

namespace PCEHR.Adaptor.Tests
{
    public class UriExtensionsTests
    {
        [Fact]
        public void SetPortChangesOnlyThePort()
        {
            var uri = new Uri("https://services.example.test/pcehr/doesPCEHRExist?x=1");
            var moved = uri.SetPort(8443);
            Assert.Equal(8443, moved.Port);
            Assert.Equal("https", moved.Scheme);
            Assert.Equal("services.example.test", moved.Host);
            Assert.Equal("/pcehr/doesPCEHRExist", moved.AbsolutePath);
            // 443 is the default port for https, which the source Uri never named, so this shows
            // the original was left unchanged.
            Assert.Equal(443, uri.Port);
        }
    }
}
