using System;
using System.Collections.Generic;
using System.Linq;
using SELDANOR.Common;
using SELDANOR.Scripts;
using System.Windows;
using System.Xaml;
using System.Windows.Markup;

namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    /// ПАРАМЕТРЫ ОФОРМЛЕНИЯ ДАТЫ
    /// </summary>
    public class DecParamAttachedDates : BaseClonableClass
    {


        /// <summary>
        /// текущий масштабный коэфициент
        /// </summary>
        public int scale
        {
            get;
            set;
        }


        /// <summary>
        /// если в неделе меньше этого количества дней, 
        /// то такую неделю не отображаем в списке недель
        /// </summary>
        public int incompleteWeekLimit
        {
            get;
            set;
        }

    

        /// <summary>
        /// shift по горизонтали
        /// </summary>
        public SELDANOR.Common.ValueOrPercent vpShiftH
        {
            get;
            set;
        }

        /// <summary>
        /// shift по вертикали
        /// </summary>
        public SELDANOR.Common.ValueOrPercent vpShiftV
        {
            get;
            set;
        }

        /// <summary>
        /// цвет каждой линии
        /// </summary>
        public DecParamColor lineColor
        {
            get;
            set;
        }
        /// <summary>
        /// толщина линий
        /// </summary>
        public DecParamLineWidth lineThickness
        {
            get;
            set;
        }

        /// <summary>
        /// процент уменьшения длины линию
        /// </summary>
        public int lineWidthCutPercent
        {
            get;
            set;
        }

        public int lineAngle
        {
            get;
            set;
        }



        public DecParamAttachedDates()
        {

            // scale is a percentage, so 100 means no scaling. lineAngle is not set here and starts
            // at 0.
            scale = 100;
            incompleteWeekLimit = 0;
            vpShiftH = new SELDANOR.Common.ValueOrPercent();
            vpShiftV = new SELDANOR.Common.ValueOrPercent();
            lineColor = new DecParamColor();
            lineThickness = new DecParamLineWidth();
            lineWidthCutPercent = 0;
            
        }

        /// <summary>
        /// A null _source leaves every value unchanged.
        /// </summary>
        public void Load(DecParamAttachedDates _source)
        {
            //если можно загрузить    
            if (_source != null)
            {
         
                scale = _source.scale;
                incompleteWeekLimit = _source.incompleteWeekLimit;
                // The shift and colour objects are loaded into the instances created in the
                // constructor rather than replaced, so this object never shares them with _source.
                vpShiftH.Load(_source.vpShiftH);
                vpShiftV.Load(_source.vpShiftV);
                lineColor.Load(_source.lineColor);
                lineThickness.Load(_source.lineThickness);
                lineWidthCutPercent = _source.lineWidthCutPercent;
                lineAngle = _source.lineAngle;
            }
        }


       

    }

    /// <summary>
    /// ЦВЕТ
    /// </summary>
    public class DecParamColor : BaseClonableClass, IOverridableElement
    {
        /// <summary>
        /// Where the colour comes from: the block's own value or its parent's.
        /// </summary>
        public enum ColorSourceEnum
        {
            OWN,
            PARENT
        }

        public DecParamColor()
        {
        }

        public DecParamColor(ColorSourceEnum colorSource)
        {
            this.colorSource = colorSource;
        }

        public ColorSourceEnum colorSource
        {
            get;
            set;
        }

        /// <summary>
        /// Whether the value is still the block's own, not laid over from another decoration.
        /// </summary>
        public bool Free
        {
            get;
            set;
        } = true;

        //не переопределять с сохранением
        public bool isNull
        {
            get;
            set;
        }

        public int resourceColorNo
        {
            get;
            set;
        }

        public int tint
        {
            get;
            set;
        }

        public void Load(IOverridableElement source)
        {
            //если можно загрузить    
            if (source != null)
            {
                // The as cast yields null when source is some other IOverridableElement type, and
                // the next line then throws NullReferenceException. isNull is never copied, so the
                // target keeps its own flag.
                DecParamColor s = source as DecParamColor;
               
                resourceColorNo = s.resourceColorNo;
                tint = s.tint;
            }
        }

        public System.Drawing.Color? GetRgbColor(List<ProjectResourceColor> _colorsList)
        {
            // Single throws when no entry in _colorsList matches resourceColorNo, and also when
            // more than one does, so each resource number must appear exactly once in the list.
            var colorInfo = _colorsList.Single(c => c.resourceNo == resourceColorNo);
            
            if (colorInfo.color != null)
            {
                // The cast assumes the project colour is held as a SolidColorBrush; any other
                // brush type throws InvalidCastException here.
                System.Windows.Media.Color mediaColor = ((System.Windows.Media.SolidColorBrush) colorInfo.color).Color;
                System.Drawing.Color color = System.Drawing.Color.FromArgb(mediaColor.A, mediaColor.R, mediaColor.G, mediaColor.B);
                // tint is stored as a whole percentage and passed as a fraction, so a tint of 25
                // becomes 0.25 and a tint of -40 becomes -0.4.
                return SELDANOR.Common.ColorCalculation.AdjustColorTint(color, ((double) tint) / 100.0);
            }
            else
            {
                // A null result means the project colour has no brush assigned, and callers must
                // handle it.
                return null;
            }
        }
        


    }

    
    /// <summary>
    /// ЗАКРУГЛЕНИЕ УГЛОВ
    /// </summary>
    public class DecParamCorners : BaseClonableClass, IOverridableElement
    {
        /// <summary>
        /// Whether the value is still the block's own, not laid over from another decoration.
        /// </summary>
        public bool Free
        {
            get;
            set;
        } = true;

        public bool isNull
        {
            get;
            set;
        }

        public int cornersRadiusPercent
        {
            get;
            set;
        }

        public CornerRadiusTypeEnum cornerType
        {
            get;
            set;
        }


        public void Load(IOverridableElement source)
        {
            //если можно загрузить    
            if (source != null)
            {
                // The source must be a DecParamCorners, otherwise newSource is null and reading
                // its fields throws. isNull is left unchanged.
                DecParamCorners newSource = source as DecParamCorners;
                cornersRadiusPercent = newSource.cornersRadiusPercent;
                cornerType = newSource.cornerType;
            }
        }

       

      
    }

    /// <summary>
    /// ШРИФТЫ ДОКУМЕНТА
    /// </summary>
    public class DecParamFont : BaseClonableClass, IOverridableElement
    {

        public int resourceFontNo
        {
            get;
            set;
        }

        public bool bold
        {
            get;
            set;
        }

        public bool italic
        {
            get;
            set;
        }

        public bool autoFontSize
        {
            get;
            set;
        }

        public double size
        {
            get;
            set;
        }

       
        //не переопределять с сохранением
        public bool isNull
        {
            get;
            set;
        }

        /// <summary>
        /// The project font (its Id in the Fonts tab's list): resourceFontNo.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int FontId
        {
            get { return resourceFontNo; }
            set { resourceFontNo = value; }
        }

        /// <summary>
        /// The size in points; null for the automatic size (autoFontSize).
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double? Size
        {
            get { return autoFontSize ? (double?)null : size; }
            set
            {
                autoFontSize = value == null;
                if (value != null)
                    size = value.Value;
            }
        }

        /// <summary>
        /// Bold and italic as one style.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.FontStyle FontStyle
        {
            get { return (bold ? System.Drawing.FontStyle.Bold : 0) | (italic ? System.Drawing.FontStyle.Italic : 0); }
            set
            {
                bold = (value & System.Drawing.FontStyle.Bold) != 0;
                italic = (value & System.Drawing.FontStyle.Italic) != 0;
            }
        }

        /// <summary>
        /// The outline of the letters; unset ("auto") by default.
        /// </summary>
        public DecParamLineWidth LineWidth
        {
            get;
            set;
        } = new DecParamLineWidth { isNull = true };

        public void Load(IOverridableElement source)
        {
            //если можно загрузить    
            if (source != null)
            {
                // The source must be a DecParamFont for the same reason. isNull is deliberately
                // not carried over.
                DecParamFont s = source as DecParamFont;
                resourceFontNo = s.resourceFontNo;
                bold = s.bold;
                italic = s.italic;
                autoFontSize = s.autoFontSize;
                size = s.size;

            }
        }


    }


    /// <summary>
    /// ТОЛЩИНА ЛИНИИ
    /// </summary>
    public class DecParamLineWidth : BaseOutlineInfo
    {
        /// <summary>
        /// Whether the value is still the block's own, not laid over from another decoration.
        /// </summary>
        public bool Free
        {
            get;
            set;
        } = true;


        public bool behindFill
        {
            //должен ли рисоваться штрих от самого края заливки или от самого края фигуры
            get;
            set;
        }



        /// <summary>
        /// The width in points; null when the width is not given (automatic: the parent's).
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double? LineWidth
        {
            get { return isNull ? (double?)null : WidthPt; }
            set
            {
                isNull = value == null;
                if (value != null)
                    WidthPt = value.Value;
            }
        }

        public void Load(DecParamLineWidth source)
        {
            if (source != null)
            {
                behindFill = source.behindFill;
                // behindFill is copied first, and the base outline values are then loaded from the
                // same source.
                base.Load(source);
            }
        }

      
    }



    /// <summary>
    /// количество углов многоугольника
    /// </summary>
    public class DecParamPoligon
    {
        public int sides
        {
            get;
            set;
        }

      
        /// <summary>
        /// A null _source keeps the current number of sides.
        /// </summary>
        public void Load(DecParamPoligon _source)
        {             
            if (_source != null)
            {
                sides = _source.sides;
            }
        }

        /// <summary>
        /// The description is only the number of sides, for example "6".
        /// </summary>
        public string dscr()
        {
            return sides.ToString();
        }
    }



    ///<summary>
   /// ГОРИЗОНТАЛЬНОЕ И ВЕРТИКАЛЬНОЕ СМЕЩЕНИЕ
   /// </summary>
   public class DecParamShiftScale :  BaseClonableClass, IOverridableElement
   {
       /// <summary>
       /// Whether the value is still the block's own, not laid over from another decoration.
       /// </summary>
       public bool Free
       {
           get;
           set;
       } = true;

       /// <summary>
       /// смещение и масштабирование по горизонтали
       /// </summary>
       public ValueOrPercent vpShiftH
       {
           get;
           set;
       }

       /// <summary>
       /// смещение и масштабирование по вертикали
       /// </summary>
       public ValueOrPercent vpShiftV
       {
           get;
           set;
       }

       /// <summary>
       /// масштабирование по горизонтали (в % или точках)
       /// </summary>
       public double scaleH
       {
           get;
           set;
       }

       /// <summary>
       /// масштабирование по вертикали (в % или точках)
       /// </summary>
       public double scaleV
       {
           get;
           set;
       }

       /// <summary>
       /// вся структура не была взята из xml
       /// (без какой-либо инфы)
       /// </summary>
       public bool isNull
       {
           get;
           set;
       }

       public void Load(IOverridableElement source)
       {
           //если можно загрузить    
           if (source != null)
           {
               // The source must be a DecParamShiftScale. vpShiftH and vpShiftV are loaded into
               // the existing instances, so they must already be set. isNull is not copied.
               DecParamShiftScale s = source as DecParamShiftScale;
               vpShiftH.Load(s.vpShiftH);
               vpShiftV.Load(s.vpShiftV);
               scaleH = s.scaleH;
               scaleV = s.scaleV;
           }
       }


      
   }


   /// <summary>
   /// ТЕКСТ
   /// </summary>
   public class DecParamTextAlign : BaseClonableClass, IOverridableElement
   {
       //не переопределять с сохранением
       public bool isNull
       {
           get;
           set;
       }

       /// <summary>
       /// горизонтальное выравнивание
       /// </summary>
       public HAlignEnum textHAlign
       {
           get;
           set;
       }

       /// <summary>
       /// вертикальное выравнивание
       /// </summary>
       public VAlignEnum textVAlign
       {
           get;
           set;
       }

       /// <summary>
       /// угол наклона
       /// </summary>
       public int angle
       {
           get;
           set;
       }


       public void Load(IOverridableElement source)
       {
           //если можно загрузить    
           if (source != null)
           {
               // The source must be a DecParamTextAlign, otherwise s is null and the assignments
               // throw. isNull stays as it was.
               var s = source as DecParamTextAlign;
               textHAlign = s.textHAlign;
               textVAlign = s.textVAlign;
               angle = s.angle;
           }
       }

      
   }


    /// <summary>
    /// ДЕКОРАЦИЯ НАЗВАНИЯ ДНЯ НЕДЕЛИ
    /// </summary>
    public class WeekdayDecoration : BaseTextFrame
    {
        /// <summary>
        /// The start of the keys of the weekdays' values ("Day" gives Day1 to Day7).
        /// </summary>
        public string headerText
        {
            get;
            set;
        }

        /// <summary>
        /// регистр текста
        /// </summary>
        public TextCaseEnum textCase
        {
            get;
            set;
        }

        /// <summary>
        /// вариант отображения (краткий или полный)
        /// </summary>
        public BlockTextVariantEnum textValueVariant
        {
            get;
            set;
        }

        public override List<PossibleValue> getPossibleValuesList(
            long languageID,
            CalendarSettings _settings,
            string _textVal = null)
        {
            List<PossibleValue> res = new List<PossibleValue>();

            //определяем язык
            CalendarLanguage cl = GLOBALS.langsList[0]; 
            try
            {

                // Single throws when no language has this id or when several do. The catch then
                // falls back to the first global language, so GLOBALS.langsList must contain at
                // least one entry.
                cl = _settings.languages.Single(
                    d => d.id == languageID
                );

            }
            catch
            {
                cl = GLOBALS.langsList[0];
            }
            finally
            {
                // This block runs in finally, so cl is either the matched language or the
                // fallback. If the language found is null, reading longWeekNames throws here.
                var weekdays = cl.longWeekNames;
                for (int i = 0; i < weekdays.Length; i++)
                {

                    // Keys are the header text followed by a 1-based day number. With headerText
                    // "Day", the seven names become Day1 through Day7. Only the long names are
                    // offered, whatever textValueVariant is set to.
                    res.Add(
                        new PossibleValue(
                            this.headerText + ( i + 1 ).ToString(),
                            weekdays[ i ])
                    );
                }

            }

           
            return res;


        }
      
       
    }


}
