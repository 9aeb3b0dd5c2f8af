/*
 * Filters audio samples one at a time through two second-order IIR sections in series, using fixed
 * coefficient sets chosen by sample rate. The constructor copies the set for the given
 * CWaveHeader.Frequency and zeroes the state. Each CalcurateIIR call scales the sample by G0, runs
 * it through section CM1 and then CM2, and updates that section's two stored intermediate values.
 * Because each output depends on every earlier sample, one instance should process one stream in
 * order, with Init clearing the state before a new stream.
 */
using System;
using TS_500PC.Base;
using TS_500PC.SoundLogic;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// HPL/LPL デジタルフィルタ 計算式のクラス
    /// </summary>
    public class CIIRFilter
    {

        #region 固定値



        //IIRフィルタの係数 8kHz
        public static IIR_FACTOR IIR_8K = new IIR_FACTOR(
                new IIR_FILTER_FACTOR(1.99676869680000, -0.996774368390000, -1.99981084050000, 1.00000000000000),
                new IIR_FILTER_FACTOR(1.99901847010000, -0.999031929300000, -1.99996182410000, 1.00000000000000),
                0.00997952558330000,
                8000);

        //IIRフィルタの係数 16kHz
        public static IIR_FACTOR IIR_16K = new IIR_FACTOR(
                new IIR_FILTER_FACTOR(1.99353648160000, -0.993559131720000, -1.99924346460000, 1.00000000000000),
                new IIR_FILTER_FACTOR(1.99801099800000, -0.998064808700000, -1.99984729960000, 1.00000000000000),
                0.00996022409730000,
                16000);

        //IIRフィルタの係数 22.05kHz
        public static IIR_FACTOR IIR_22K = new IIR_FACTOR(
            new IIR_FILTER_FACTOR(1.9911117286, -0.9911544999, -1.9985699055, 1.00000000),
            new IIR_FILTER_FACTOR(1.9972384005, -0.99734009896, -1.9997113085, 1.00000000),
            0.0099464447885,
            22050);

        //IIRフィルタの係数 44.1kHz
        public static IIR_FACTOR IIR_44K = new IIR_FACTOR(
                new IIR_FILTER_FACTOR(1.98221670740000, -0.982387041920000, -1.99428547710000, 1.00000000000000),
                new IIR_FILTER_FACTOR(1.99428129920000, -0.994687541190000, -1.99884542860000, 1.00000000000000),
                0.00990117453480000,
                44100);

        public int ConvertSamplingBase = 7056000;

        #endregion

        #region クラス＆構造体
        /// <summary>
        /// IIRフィルタのパラメータを保持する構造体
        /// </summary>
        public struct IIR_FILTER_FACTOR
        {
            /// <summary>
            /// A1 and A2 weight the previous two intermediate values in the feedback part of a
            /// section, and B1 and B2 weight them in the output part; the current intermediate
            /// value has a weight of 1 in the output.
            /// </summary>
            public IIR_FILTER_FACTOR(double a1, double a2, double b1, double b2)
            {
                A1 = a1;
                A2 = a2;
                B1 = b1;
                B2 = b2;
            }

            public double A1;
            public double A2;
            public double B1;
            public double B2;
        }

        /// <summary>
        /// IIRフィルタのパラメータを保持する構造体 
        /// 全体の係数
        /// </summary>
        public struct IIR_FACTOR
        {
            /// <summary>
            /// G0 scales the input before the first section; Fs records the sample rate the set
            /// belongs to and is not read by the filter code in this class.
            /// </summary>
            public IIR_FACTOR(IIR_FILTER_FACTOR cM1, IIR_FILTER_FACTOR cM2, double g0, int fs)
            {
                CM1 = cM1;
                CM2 = cM2;
                G0 = g0;
                this.Fs = fs;
            }

            public IIR_FILTER_FACTOR CM1;
            public IIR_FILTER_FACTOR CM2;
            public double G0;
            public Int32 Fs;
        }

        /// <summary>
        /// IIRフィルタのパラメータを保持する構造体 
        /// 演算結果
        /// </summary>
        public struct IIR_FILTER_UN
        {
            public IIR_FILTER_UN(double un1, double un2)
            {
                UN1 = un1;
                UN2 = un2;
            }

            public double UN1; //前回
            public double UN2; //前々回
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// IIRFactor is a struct, so assigning a static set copies it. IIR_UN1 holds the state of
        /// section CM1 and IIR_UN2 the state of section CM2.
        /// </summary>
        private IIR_FACTOR IIRFactor;
        private IIR_FILTER_UN IIR_UN1;
        private IIR_FILTER_UN IIR_UN2;

        public CIIRFilter(CWaveHeader.Frequency fs)
        {
            switch (fs)
            {
                case CWaveHeader.Frequency.F8:
                    this.IIRFactor = IIR_8K;
                    break;

                case CWaveHeader.Frequency.F16:
                    this.IIRFactor = IIR_16K;
                    break;

                case CWaveHeader.Frequency.F22:
                    this.IIRFactor = IIR_22K;
                    break;

                case CWaveHeader.Frequency.F44:
                    this.IIRFactor = IIR_44K;
                    break;

                // For any other frequency IIRFactor keeps its default of all zeros, so G0 is 0 and
                // CalcurateIIR returns 0 for every input.
                default:
                    break;
            }

            this.IIR_UN1 = new IIR_FILTER_UN(0, 0);
            this.IIR_UN2 = new IIR_FILTER_UN(0, 0);
        }

        #endregion


        /// <summary>
        /// フィルタの演算結果を初期化する
        /// </summary>
        public void Init()
        {
            this.IIR_UN1.UN1 = 0; this.IIR_UN1.UN2 = 0; this.IIR_UN2.UN1 = 0; this.IIR_UN2.UN2 = 0;
        }

        /// <summary>
        /// IIRフィルタを計算する
        /// </summary>
        public Double CalcurateIIR(double x)
        {
            double temp = 0;
            // From a cleared state the first sample passes straight through both sections, so with
            // the 8 kHz set an input of 1.0 gives 1.0 × 0.0099795 ≈ 0.00998.
            double ym = x * this.IIRFactor.G0;

            // In section one, temp is the new intermediate value w = ym + A1·w1 + A2·w2, and the
            // output adds w + B1·w1 + B2·w2 using the old w1 and w2. The state is shifted only
            // after yv has been computed, because shifting first would feed the new value into
            // both products.
            temp = this.IIR_UN1.UN1 * this.IIRFactor.CM1.A1 + this.IIR_UN1.UN2 * this.IIRFactor.CM1.A2 + ym;
            double yv = temp + this.IIR_UN1.UN1 * this.IIRFactor.CM1.B1 + this.IIR_UN1.UN2 * this.IIRFactor.CM1.B2;
            this.IIR_UN1.UN2 = this.IIR_UN1.UN1;
            this.IIR_UN1.UN1 = temp;

            // Section two takes section one's output yv as its input and repeats the same steps
            // with CM2 and IIR_UN2.
            temp = this.IIR_UN2.UN1 * this.IIRFactor.CM2.A1 + this.IIR_UN2.UN2 * this.IIRFactor.CM2.A2 + yv;
            yv = temp + this.IIR_UN2.UN1 * this.IIRFactor.CM2.B1 + this.IIR_UN2.UN2 * this.IIRFactor.CM2.B2;
            this.IIR_UN2.UN2 = this.IIR_UN2.UN1;
            this.IIR_UN2.UN1 = temp;
            return yv;
        }
    }
}
