namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// Values the user supplied when removing a model misalignment (<c>ModelAlignment</c> assert).
/// </summary>
public readonly record struct ModelAlignmentSettings(double TranslationX, double TranslationY, double TranslationZ, double RotationZ);
