/*
 * Holds one time-cycle entry of colours and numeric settings and turns it into one padded text
 * line. Values come in through the long constructor or the properties, whose Description and
 * Category attributes label and group them for a designer such as a property grid. setGameType
 * stores a layout number that getSaveLine reads to decide which fields are written. Until
 * setGameType is called the number is 0, so the layout for 0 is used. The two frs overloads write
 * every number with a fixed minimum width.
 */
using System.Drawing;

namespace TimeCycle
{
	public class TimeCycleData
	{
		private Color ambient;
		private Color ambientObject;
		private Color ambientBackLight;
		private Color ambientObjectBackLight;
		private Color dir;
		private Color skyTop;
		private Color skyBottom;
		private Color sunCore;
		private Color sunCorona;
		private double sunSize;
		private double sunSpreadSize;
		private double sunSpreadBrightness;
		private double shadow;
		private double lightShadow;
		private double poleShadow;
		private double treeShadow;
		private double farClip;
		private double fogStrength;
		private double lightOnGround;
		private Color lowClouds;
		private Color topClouds;
		private Color bottomClouds;
		private Color blur;
		private Color water;
		/// <summary>
		/// Starts as an empty string, which getSaveLine treats as having no comment line.
		/// </summary>
		private string comments = "";
		private int alpha1;
		private int alpha2;
		private Color rgb1;
		private Color rgb2;
		private Color cloudAlpha;
		/// <summary>
		/// Layout selector read only by getSaveLine. It starts at 0 and changes only through
		/// setGameType. Values 0, 1 and 2 each get their own layout. Any other value writes the
		/// object ambient colour and top clouds but no back lights, blur or extra block.
		/// </summary>
		private int gameType;

		/// <summary>
		/// Copies each argument into its field. treeShadow, alpha1, alpha2, rgb1, rgb2, cloudAlpha
		/// and gameType are not parameters, so they keep their defaults until they are set through
		/// properties or setGameType.
		/// </summary>
		public TimeCycleData(Color ambient,Color ambientObject,Color ambientBackLight,Color ambientObjectBackLight,Color dir,
Color skyTop,Color skyBottom,Color sunCore,Color sunCorona,double sunSize,double sunSpreadSize,double sunSpreadBrightness,double shadow,double lightShadow,double poleShadow,
double farClip,double fogStrength,double lightOnGround,Color lowClouds,Color topClouds,Color bottomClouds,Color blur,Color water)
		{
			this.ambient = ambient;
			this.ambientObject = ambientObject;
			this.ambientBackLight = ambientBackLight;
			this.ambientObjectBackLight = ambientObjectBackLight;
			this.dir = dir;
			this.skyTop = skyTop;
			this.skyBottom = skyBottom;
			this.sunCore = sunCore;
			this.sunCorona = sunCorona;
			this.lowClouds = lowClouds;
			this.topClouds = topClouds;
			this.bottomClouds = bottomClouds;
			this.blur = blur;
			this.water = water;
			this.sunSize = sunSize;
			this.sunSpreadSize = sunSpreadSize;
			this.sunSpreadBrightness = sunSpreadBrightness;
			this.shadow = shadow;
			this.lightShadow = lightShadow;
			this.poleShadow = poleShadow;
			this.farClip = farClip;
			this.fogStrength = fogStrength;
			this.lightOnGround = lightOnGround;
		}
		
		/// <summary>
		/// Leaves every field at its default, so each colour writes 0 components and each number
		/// writes 0 until properties are set.
		/// </summary>
		public TimeCycleData()
		{
		}

		/// <summary>
		/// Appends fields in a fixed order: ambient, the optional ambient groups, dir, sky top and
		/// bottom, sun core and corona, the nine numbers from sunSize to lightOnGround, low clouds,
		/// optional top clouds, bottom clouds, optional blur, water, then the type 2 block. Each
		/// colour writes R, G and B and then a three-space separator. Reordering the appends
		/// changes the column order of the output.
		/// </summary>
		public string getSaveLine()
		{
			string saveLine = frs(ambient.R) + frs(ambient.G) + frs(ambient.B) + "   ";
			
			// Type 0 skips the object ambient colour and both back lights. Any other type writes
			// the object ambient colour, and only type 1 also writes the two back lights.
			if(gameType != 0)
			{
				saveLine = saveLine + frs(ambientObject.R) + frs(ambientObject.G) + frs(ambientObject.B) + "   ";
				if(gameType == 1)
				{
					saveLine = saveLine + frs(ambientBackLight.R) + frs(ambientBackLight.G) + frs(ambientBackLight.B) + "   ";
					saveLine = saveLine + frs(ambientObjectBackLight.R) + frs(ambientObjectBackLight.G) + frs(ambientObjectBackLight.B) + "   ";
				}
			}
			saveLine = saveLine + frs(dir.R) + frs(dir.G) + frs(dir.B) + "   ";
			saveLine = saveLine + frs(skyTop.R) + frs(skyTop.G) + frs(skyTop.B) + "   ";
			saveLine = saveLine + frs(skyBottom.R) +	frs(skyBottom.G) + frs(skyBottom.B) + "   ";
			saveLine = saveLine + frs(sunCore.R) + frs(sunCore.G) + frs(sunCore.B) + "   ";
			saveLine = saveLine + frs(sunCorona.R) + frs(sunCorona.G) + frs(sunCorona.B) + "   ";
			saveLine = saveLine + frs(sunSize);
			saveLine = saveLine + frs(sunSpreadSize);
			saveLine = saveLine + frs(sunSpreadBrightness);
			saveLine = saveLine + frs(shadow);
			saveLine = saveLine + frs(lightShadow);
			saveLine = saveLine + frs(poleShadow);
			saveLine = saveLine + frs(farClip);
			saveLine = saveLine + frs(fogStrength);
			saveLine = saveLine + frs(lightOnGround);
			saveLine = saveLine + frs(lowClouds.R) + frs(lowClouds.G) + frs(lowClouds.B) + "   ";

			// Top clouds are left out only for type 2.
			if(gameType != 2)
			{
				saveLine = saveLine + frs(topClouds.R) + frs(topClouds.G) + frs(topClouds.B) + "   ";
			}
			saveLine = saveLine + frs(bottomClouds.R) + frs(bottomClouds.G) + frs(bottomClouds.B) + "   ";
			// Blur is written only for type 1.
			if(gameType == 1)
			{
				saveLine = saveLine + frs(blur.R) + frs(blur.G) + frs(blur.B) + "   ";
			}
			// Water is the only colour written with its alpha as a fourth value, which WaterAlpha
			// edits. It has no three-space separator, but frs padding still leaves at least one
			// trailing space.
			saveLine = saveLine + frs(water.R) + frs(water.G) + frs(water.B) + frs(water.A);

			// Type 2 appends alpha1, rgb1, alpha2, rgb2 and cloudAlpha. Only R, G and B of
			// cloudAlpha are written, so its alpha channel is not saved.
			if(gameType == 2)
			{
				saveLine = saveLine + frs(alpha1);
				saveLine = saveLine + frs(rgb1.R) + frs(rgb1.G) + frs(rgb1.B) + "   ";
				saveLine = saveLine + frs(alpha2);
				saveLine = saveLine + frs(rgb2.R) + frs(rgb2.G) + frs(rgb2.B) + "   ";
				saveLine = saveLine + frs(cloudAlpha.R) + frs(cloudAlpha.G) + frs(cloudAlpha.B) + "   ";
				
			}
			// A non-empty comment goes on its own line before the data, joined with CRLF. It is
			// written as stored, with no marker added.
			if(comments.Length != 0)
			{
				saveLine = comments + "\r\n" + saveLine;
			}
			return saveLine;
		}

		/// <summary>
		/// Pads an integer on the right to at least four characters, so 7 becomes "7" plus three
		/// spaces and 255 becomes "255 ". Colour components are 0 to 255, so they always end with
		/// at least one space. A value of four or more characters gets no padding.
		/// </summary>
		private string frs(int value)
		{
			string newValue = value.ToString();
			while(newValue.Length < 4) newValue = newValue + " ";
				return newValue;
		}
		/// <summary>
		/// Uses the invariant culture so the decimal separator is a dot under any locale, adds one
		/// space, then pads to at least seven characters. For example, 1.5 gives "1.5 " padded to
		/// "1.5" plus four spaces. A longer value keeps only its single trailing space.
		/// </summary>
		private string frs(double value)
		{
			string newValue = value.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
			while(newValue.Length < 7) newValue = newValue + " ";
				return newValue;
		}

		/// <summary>
		/// The properties below are plain get/set wrappers that do no range checks. Their
		/// attributes supply the help text and group name shown by a designer.
		/// </summary>
		[System.ComponentModel.Description("Ambient color for all objects")]
		[System.ComponentModel.Category("Ambient")] 
		public Color Ambient
		{
			get{return ambient;}
			set{ambient = value;}
		}

		[System.ComponentModel.Description("Ambient color for models\r\nNot used by GTA3")]
		[System.ComponentModel.Category("Ambient")] 
		public Color AmbientObject
		{
			get{return ambientObject;}
			set{ambientObject = value;}
		}

		[System.ComponentModel.Description("Ambient color for back light for all objects")]
		[System.ComponentModel.Category("Ambient")] 
		public Color AmbientBackLight
		{
			get{return ambientBackLight;}
			set{ambientBackLight = value;}
		}
		
		[System.ComponentModel.Description("Ambient color for back light on models\r\nOnly used by Vice City")]
		[System.ComponentModel.Category("Ambient")] 
		public Color AmbientObjectBackLight
		{
			get{return ambientObjectBackLight;}
			set{ambientObjectBackLight = value;}
		}

		[System.ComponentModel.Description("DIR")]
		[System.ComponentModel.Category("Sky")]
		public Color Dir
		{
			get{return dir;}
			set{dir = value;}
		}

		[System.ComponentModel.Description("Sky dome top color")]
		[System.ComponentModel.Category("Sky")]
		public Color SkyTop
		{
			get{return skyTop;}
			set{skyTop = value;}
		}

		[System.ComponentModel.Description("Sky dome bottom color")]
		[System.ComponentModel.Category("Sky")]
		public Color SkyBottom
		{
			get{return skyBottom;}
			set{skyBottom = value;}
		}

		[System.ComponentModel.Description("Core color for the sun")]
		[System.ComponentModel.Category("Sun")]
		public Color SunCore
		{
			get{return sunCore;}
			set{sunCore = value;}
		}

		[System.ComponentModel.Description("Corona of the sun")]
		[System.ComponentModel.Category("Sun")]
		public Color SunCorona
		{
			get{return sunCorona;}
			set{sunCorona = value;}
		}

		[System.ComponentModel.Description("Size of the sun")]
		[System.ComponentModel.Category("Sun")]
		public double SunSize
		{
			get{return sunSize;}
			set{sunSize = value;}
		}

		[System.ComponentModel.Description("Size of the suns brightness spread")]
		[System.ComponentModel.Category("Sun")]
		public double SunSpreadSize
		{
			get{return sunSpreadSize;}
			set{sunSpreadSize = value;}
		}

        [System.ComponentModel.Description("Brightness of the spread")]
		[System.ComponentModel.Category("Sun")]
		public double SunSpreadBrightness
		{
			get{return sunSpreadBrightness;}
			set{sunSpreadBrightness = value;}
		}

		[System.ComponentModel.Description("Shadow")]
		[System.ComponentModel.Category("Shadow")]
		public double Shadow
		{
			get{return shadow;}
			set{shadow = value;}
		}

		[System.ComponentModel.Description("Light shadow")]
		[System.ComponentModel.Category("Shadow")]
		public double LightShadow
		{
			get{return lightShadow;}
			set{lightShadow = value;}
		}

		[System.ComponentModel.Description("Pole shadow\r\nNot used by GTA3")]
		[System.ComponentModel.Category("Shadow")]
		public double PoleShadow
		{
			get{return poleShadow;}
			set{poleShadow = value;}
		}

        /// <summary>
        /// treeShadow is reached only through this property, and getSaveLine does not write it.
        /// </summary>
        [System.ComponentModel.Description("Pole shadow\r\nNot used by GTA3")]
		[System.ComponentModel.Category("Tree Shadow")]
		public double TreeShadow
		{
			get{return treeShadow;}
			set{treeShadow = value;}
		}

		[System.ComponentModel.Description("Cut off distance for rendering the game world")]
		[System.ComponentModel.Category("Misc")]
		public double FarClip
		{
			get{return farClip;}
			set{farClip = value;}
		}
		
        [System.ComponentModel.Description("Strength of the fog")]
		[System.ComponentModel.Category("Misc")]
		public double FogStrength
		{
			get{return fogStrength;}
			set{fogStrength = value;}
		}

		[System.ComponentModel.Description("Ammount of light on the ground")]
		[System.ComponentModel.Category("Misc")]
		public double LightOnGround
		{
			get{return lightOnGround;}
			set{lightOnGround = value;}
		}
	
		[System.ComponentModel.Description("Low clouds color")]
		[System.ComponentModel.Category("Sky")]
		public Color LowClouds
		{
			get{return lowClouds;}
			set{lowClouds = value;}
		}

		[System.ComponentModel.Description("Top clouds color\r\nNot used by San Andreas")]
		[System.ComponentModel.Category("Sky")]
		public Color TopClouds
		{
			get{return topClouds;}
			set{topClouds = value;}
		}

        [System.ComponentModel.Description("Bottom clouds color")]
		[System.ComponentModel.Category("Sky")]
		public Color BottomClouds
		{
			get{return bottomClouds;}
			set{bottomClouds = value;}
		}

		[System.ComponentModel.Description("Blur\r\nOnly used by Vice City")]
		[System.ComponentModel.Category("Misc")]
		public Color Blur
		{
			get{return blur;}
			set{blur = value;}
		}

        [System.ComponentModel.Description("Water color\r\nNot used by GTA3")]
		[System.ComponentModel.Category("Water")]
		public Color Water
		{
			get{return water;}
			set{water = value;}
		}
		
        [System.ComponentModel.Description("Alpha level for the water (0 to 255)\r\nNot used by GTA3")]
		[System.ComponentModel.Category("Water")]
		public int WaterAlpha
		{
			get{return water.A;}
			// Color is immutable, so this rebuilds water with the new alpha and the old R, G and
			// B. Color.FromArgb throws ArgumentException for a value outside 0 to 255, and water
			// is then left unchanged.
			set{water = Color.FromArgb(value,water.R,water.G,water.B);}
		}

        [System.ComponentModel.Description("Comments related to this time cycle data")]
		[System.ComponentModel.Category("User")]
		public string Comments
		{
			get{return comments;}
			set{comments = value;}
		}

		/// <summary>
		/// Alpha1 and Alpha2 go through the integer frs and appear only in type 2 output.
		/// </summary>
		[System.ComponentModel.Description("SA Alpha1\r\nOnly used by San Andreas")]
		[System.ComponentModel.Category("SA Only")]
		public int Alpha1
		{
			get{return alpha1;}
			set{alpha1 = value;}
		}
		[System.ComponentModel.Description("SA Alpha2\r\nOnly used by San Andreas")]
		[System.ComponentModel.Category("SA Only")]
		public int Alpha2
		{
			get{return alpha2;}
			set{alpha2 = value;}
		}

		[System.ComponentModel.Description("SA RGB1\r\nOnly used by San Andreas")]
		[System.ComponentModel.Category("SA Only")]
		public Color RGB1
		{
			get{return rgb1;}
			set{rgb1 = value;}
		}
		[System.ComponentModel.Description("SA RGB2\r\nOnly used by San Andreas")]
		[System.ComponentModel.Category("SA Only")]
		public Color RGB2
		{
			get{return rgb2;}
			set{rgb2 = value;}
		}
        [System.ComponentModel.Description("SA Cloud Alpha\r\nOnly used by San Andreas")]
		[System.ComponentModel.Category("Sky")]
		public Color CloudAlpha
		{
			get{return cloudAlpha;}
			set{cloudAlpha = value;}
		}

		/// <summary>
		/// setGameType accepts any integer without checking, and the new value takes effect on the
		/// next getSaveLine call.
		/// </summary>
		public int getGameType()
		{
			return gameType;
		}
		public void setGameType(int newGameType)
		{
			gameType = newGameType;
		}
	}
}
