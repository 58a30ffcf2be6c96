// Stand-in for DOTween (DG.Tweening) and JsonFx (JsonFx.Json): neither is served by the registry, and the
// project names their namespaces only.
namespace DG.Tweening { }

namespace JsonFx.Json { }
