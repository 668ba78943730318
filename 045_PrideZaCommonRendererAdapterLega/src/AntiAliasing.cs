/*
 * Holds the anti-aliasing switch and sample count and pushes their combination to the engine,
 * recomputing the engine's SampleCount through SceneGraphics.SampleCountOf whenever either
 * property is set.
 */
using CI.GraphicModel;
using PrideZa.Common.Renderer.D3D11;
namespace PrideZa.Common.Renderer.Adapter.Legacy
{
    internal sealed class AntiAliasing
    {
        private D3D11Engine _engine;

        private bool _on;

        private AntialiasingSamplesNumberType _samples;

        public bool On
        {
            get
            {
                return _on;
            }
            set
            {
                _on = value;
                Apply();
            }
        }

        public AntialiasingSamplesNumberType Samples
        {
            get
            {
                return _samples;
            }
            set
            {
                _samples = value;
                Apply();
            }
        }

        /// <summary>
        /// Only stores the values; the engine's SampleCount is left as it is until On or Samples is
        /// set.
        /// </summary>
        public AntiAliasing(D3D11Engine engine, bool on, AntialiasingSamplesNumberType samples)
        {
            _engine = engine;
            _on = on;
            _samples = samples;
        }

        private void Apply()
        {
            // The samples enum is cast to int before being combined with the switch.
            _engine.SampleCount = SceneGraphics.SampleCountOf(_on, (int)_samples);
        }
    }
}
