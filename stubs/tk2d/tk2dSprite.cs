// Stand-in for 2D Toolkit's tk2dSprite: no renderer here.
public class tk2dSprite : tk2dBaseSprite
{
}
