using System;

namespace A
{
    public sealed class ZB : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
