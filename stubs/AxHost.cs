// 代役(stand-in): System.Windows.Forms.AxHost、ActiveX コントロールのホスト。
// ここには COM がないので、ウィンドウハンドルが作られた時に、CLSID と同じ [Guid] を持つ
// この assembly の代役オブジェクトを作り(COM がレジストリから作るのと同じ)、
// AttachInterfaces と CreateSink を呼ぶ。ラッパーとフォームが呼ぶメンバーだけを持つ。
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace System.Windows.Forms
{
    public abstract class AxHost : Control, ISupportInitialize
    {
        private readonly string m_strClsid;
        private object m_objOcx;

        protected AxHost(string clsid)
        {
            m_strClsid = clsid;
        }

        // 代役のコントロールは保存された状態を持たない
        public State OcxState { get; set; }

        // ハンドルが作られるまでは null
        public object GetOcx()
        {
            return m_objOcx;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (m_objOcx == null)
            {
                foreach (Type type in GetType().Assembly.GetTypes())
                {
                    GuidAttribute guid = type.GetCustomAttribute<GuidAttribute>();
                    if ((guid != null) && string.Equals(guid.Value, m_strClsid, StringComparison.OrdinalIgnoreCase))
                    {
                        m_objOcx = Activator.CreateInstance(type);
                    }
                }
            }
            AttachInterfaces();
            CreateSink();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            DetachSink();
            base.OnHandleDestroyed(e);
        }

        public enum ActiveXInvokeKind
        {
            MethodInvoke,
            PropertyGet,
            PropertySet
        }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base(name + "(" + kind + "): ActiveX コントロールがまだ作成されていません。")
            {
            }
        }

        // イベントのシンクをコントロールの接続ポイントにつなぐ
        public class ConnectionPointCookie
        {
            /// <summary>
            /// Unlike the real AxHost.ConnectionPointCookie, which advises the sink on the source's
            /// connection point, this stub only checks the source and the sink's type and connects
            /// nothing.
            /// </summary>
            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                if ((source == null) || !eventInterface.IsInstanceOfType(sink))
                {
                    throw new InvalidCastException("接続ポイントに接続できません。");
                }
            }

            /// <summary>
            /// Disconnect does nothing here, while the real cookie unadvises the sink.
            /// </summary>
            public void Disconnect()
            {
            }
        }

        public class State
        {
        }

        [AttributeUsage(AttributeTargets.Class)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid)
            {
                Value = clsid;
            }

            public string Value { get; }
        }
    }
}
