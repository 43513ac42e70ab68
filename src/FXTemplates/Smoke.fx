[Emitter.0]
Lifetime=0.00, 0.00
Delay=0.00, 0.00
Rate=10.00, 10.00
Position=0.00, 0.00, 0.00
Velocity=0.00, 0.00, 1.00

[Particle.0]
Lifetime=2.00, 3.00
Type=20
Texture=fx_smoke_w.bmp
Uniform Scale=1.00, 2.00

[ParticleAttributes.0]
Color Start=255, 255, 255, 128
Color End=128, 128, 128, 0
Fade In=0.10
Fade Out=0.50
