using Cyroto.Interfaces.Interfaces;

namespace Cyroto.Service
{
    /// <summary>
    /// 传输事件
    /// </summary>
    public delegate void TransferHandler(object sender, TransferArgs e);
}
