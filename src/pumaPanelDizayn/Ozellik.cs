/*
 * Holds one design property: a fixed code and type, a display name, a default, and a current value
 * where null means not set. Deger and Data() answer with the current value, else the default, else
 * a zero Point, Rectangle or Size by type; Data(string) goes the other way and sets the current
 * value from text.
 */
#pragma warning disable 1591

using System;
using System.Drawing;

namespace pumaPanelDizayn
{
    [Serializable]
    public class Ozellik
    {
        private readonly string m_strKod;
        private readonly Type m_tipTip;
        private string m_strIsim;
        private object m_objMevcut;
        private object m_objVarsayilan;

        public string Kod { get { return m_strKod; } }
        public Type Tip { get { return m_tipTip; } }
        public string Isim { get { return m_strIsim; } set { m_strIsim = value; } }
        public object Mevcut { get { return m_objMevcut; } set { m_objMevcut = value; } }
        public object Varsayilan { get { return m_objVarsayilan; } set { m_objVarsayilan = value; } }
        /// <summary>
        /// A type other than Point, Rectangle or Size with no value and no default gives null.
        /// </summary>
        public object Deger
        {
            get
            {
                if (m_objMevcut != null)
                    return m_objMevcut;
                if (m_objVarsayilan != null)
                    return m_objVarsayilan;
                if (m_tipTip == typeof(Point))
                    return new Point(0, 0);
                else if (m_tipTip == typeof(Rectangle))
                    return new Rectangle(0, 0, 0, 0);
                else if (m_tipTip == typeof(Size))
                    return new Size(0, 0);
                else
                    return null;
            }
        }

        public string Data()
        {
            if (m_objMevcut != null)
                return m_objMevcut.ToString();
            if (m_objVarsayilan != null)
                return m_objVarsayilan.ToString();
            if (m_tipTip == typeof(Point))
                return new Point(0, 0).ToString();
            else if (m_tipTip == typeof(Rectangle))
                return new Rectangle(0, 0, 0, 0).ToString();
            else if (m_tipTip == typeof(Size))
                return new Size(0, 0).ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Text is parsed by Calcs only for Point, Rectangle and Size; for any other type the
        /// current value is cleared, so reads give the default.
        /// </summary>
        public void Data(string data)
        {
            if (m_tipTip == typeof(Point))
                m_objMevcut = Calcs.Point(data);
            else if (m_tipTip == typeof(Rectangle))
                m_objMevcut = Calcs.Rectangle(data);
            else if (m_tipTip == typeof(Size))
                m_objMevcut = Calcs.Size(data);
            else
                m_objMevcut = null;
        }

        /// <summary>
        /// The current value starts unset, so a new property reads as its default.
        /// </summary>
        public Ozellik(string kod, string isim, Type tip, object varsayilan)
        {
            m_strKod = kod;
            m_tipTip = tip;
            m_strIsim = isim;
            m_objMevcut = null;
            m_objVarsayilan = varsayilan;
        }
    }
}
