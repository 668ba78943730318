using PrideZa.Geometry;
using System.Buffers.Binary;
using System.IO.Hashing;

namespace PrideZa.Common.Renderer.Core;

/// <summary> The result of picking a pixel — the picked element and the 3D <see cref="Point"/> behind the pixel. </summary>
public readonly record struct PickHit(uint PickId, Point3D Point);
