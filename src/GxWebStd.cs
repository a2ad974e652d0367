/*
 * Static helpers that build a web page's HTML by writing fragments to the context's output, plus
 * one helper that hands hidden values to the Ajax response instead. Several methods open an
 * element that a later call closes: gx_div_start pairs with gx_div_end (same tag), gx_group_start
 * with gx_group_end, and gx_html_headers leaves head open. Tag writers mostly follow one order:
 * opening tag and id, then ClassAttribute, then the remaining attributes and the tag close. Caller
 * values go through Attr inside attributes, through Html as element text, and through OnEvent for
 * click or change handlers.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public class GxWebStd
   {
      public static void gx_hidden_field( IGxContext context ,
                                          string sCtrlName ,
                                          string sValue )
      {
         // Nothing is written to the HTML output here; the name and value go to the Ajax context,
         // which adds them to its response state.
         context.httpAjaxContext.ajax_rsp_assign_hidden(sCtrlName, sValue);
      }

      public static void gx_boolean_hidden_field( IGxContext context ,
                                                  string sCtrlName ,
                                                  bool bValue )
      {
         // The literal lowercase text is sent, not bool.ToString's capitalized "True" or "False".
         gx_hidden_field( context, sCtrlName, (bValue ? "true" : "false"));
      }

      public static void gx_html_headers( IGxContext context ,
                                          int nShowMeta ,
                                          string sCaption ,
                                          string sCmpCtx ,
                                          GXRadio Meta ,
                                          GXRadio Metaequiv ,
                                          bool bIsMainPage )
      {
         // The head element is left open after this method, so the caller must write the rest of
         // the head and close it.
         context.WriteHtmlTextNl( "<!DOCTYPE html>") ;
         context.WriteHtmlTextNl( "<html>") ;
         context.WriteHtmlTextNl( "<head>") ;
         context.WriteHtmlTextNl( "<meta charset=\"utf-8\"/>") ;
         context.WriteHtmlTextNl( "<meta name=\"viewport\" content=\"width=device-width, initial-scale=1\"/>") ;
         // Radio items are indexed from 1 to ItemCount inclusive. Each item's value becomes the
         // meta name and its text the content, both attribute-encoded. An empty list writes no
         // meta lines.
         int i = 1;
         while ( i <= Meta.ItemCount )
         {
            context.WriteHtmlTextNl( "<meta name=\""+Attr( Meta.getItemValue(i))+"\" content=\""+Attr( Meta.getItemText(i))+"\"/>") ;
            i = (int)(i+1);
         }
         // The counter is reset so the http-equiv list is also walked from its first item.
         i = 1;
         while ( i <= Metaequiv.ItemCount )
         {
            context.WriteHtmlTextNl( "<meta http-equiv=\""+Attr( Metaequiv.getItemValue(i))+"\" content=\""+Attr( Metaequiv.getItemText(i))+"\"/>") ;
            i = (int)(i+1);
         }
      }

      public static void set_html_headers( IGxContext context ,
                                           int nNoCache ,
                                           string sContentType ,
                                           string sCharset )
      {
         // A Cache-Control value of no-store tells browsers and proxies not to keep a copy of the
         // response.
         context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
      }

      public static bool gx_redirect( IGxContext context )
      {
         // Callers can test this before rendering, since output written ahead of a redirect is not
         // what the user sees.
         return context.WillRedirect( ) ;
      }

      public static void ClassAttribute( IGxContext context ,
                                         string sClass )
      {
         // A class made only of spaces counts as empty and writes nothing; otherwise it is trimmed
         // before encoding, so "  Form  " gives class="Form". The leading space separates it from
         // the attribute before it.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( sClass)) )
         {
            context.WriteHtmlText( " class=\""+Attr( StringUtil.Trim( sClass))+"\"") ;
         }
      }

      public static void gx_div_start( IGxContext context ,
                                       string sInternalName ,
                                       int nVisible ,
                                       int nWidth ,
                                       string sWidthUnit ,
                                       int nHeight ,
                                       string sHeightUnit ,
                                       string sClass ,
                                       string sAlign ,
                                       string sVAlign ,
                                       string sTags ,
                                       string sStyle ,
                                       string sHtmlTag )
      {
         // One inline style string is built: the caller's style first, then display, width and
         // height rules, in that order.
         string sStyleString = sStyle;
         // A missing trailing semicolon is added so appended rules stay separate, e.g. "color:red"
         // becomes "color:red;" before "display:none;" follows.
         if ( ! String.IsNullOrEmpty(sStyleString) && ! sStyleString.TrimEnd().EndsWith(";") )
         {
            sStyleString = sStyleString + ";";
         }
         // Only zero hides the element; any other value leaves display as it was.
         if ( nVisible == 0 )
         {
            sStyleString = sStyleString + "display:none;";
         }
         // Zero or negative sizes add no rule. With nWidth 200 and unit "px" the rule is
         // "width:200px;". The unit is not encoded here, but the whole style is attribute-encoded
         // when written.
         if ( nWidth > 0 )
         {
            sStyleString = sStyleString + "width:" + nWidth.ToString() + sWidthUnit + ";";
         }
         if ( nHeight > 0 )
         {
            sStyleString = sStyleString + "height:" + nHeight.ToString() + sHeightUnit + ";";
         }
         // The id is written only for a non-empty name. The tag name is written as given, and
         // gx_div_end must receive the same tag to close it.
         context.WriteHtmlText( "<"+sHtmlTag+(String.IsNullOrEmpty(sInternalName) ? "" : " id=\""+Attr( sInternalName)+"\"")) ;
         ClassAttribute( context, sClass);
         // With no caller style, visible, and no sizes, the string stays empty and no style
         // attribute is written.
         if ( ! String.IsNullOrEmpty(sStyleString) )
         {
            context.WriteHtmlText( " style=\""+Attr( sStyleString)+"\"") ;
         }
         // sTags is appended as is, after the style, so it must already be well-formed attribute
         // text with its own leading space; null counts as empty.
         context.WriteHtmlTextNl( (sTags ?? "")+">") ;
      }

      public static void gx_div_end( IGxContext context ,
                                     string sAlign ,
                                     string sVAlign ,
                                     string sHtmlTag )
      {
         // Only the closing tag is written; whatever was written between the start and end calls
         // ends up nested inside.
         context.WriteHtmlTextNl( "</"+sHtmlTag+">") ;
      }

      public static void gx_table_start( IGxContext context ,
                                         string sInternalName ,
                                         string sClass ,
                                         int nCellpadding ,
                                         int nCellspacing ,
                                         string sStyle )
      {
         // Unlike gx_div_start, the id attribute is written even when the name is empty.
         context.WriteHtmlText( "<table id=\""+Attr( sInternalName)+"\"") ;
         ClassAttribute( context, sClass);
         // Padding and spacing are written as bare integers. The style attribute is skipped for
         // null or empty sStyle. The table stays open for the caller to fill and close.
         context.WriteHtmlTextNl( " cellpadding=\""+nCellpadding.ToString()+"\" cellspacing=\""+nCellspacing.ToString()+"\""+(String.IsNullOrEmpty(sStyle) ? "" : " style=\""+Attr( sStyle)+"\"")+">") ;
      }

      public static void gx_group_start( IGxContext context ,
                                         string sInternalName ,
                                         string sCaption ,
                                         string sClass )
      {
         context.WriteHtmlText( "<fieldset id=\""+Attr( sInternalName)+"\"") ;
         ClassAttribute( context, sClass);
         context.WriteHtmlTextNl( ">") ;
         // The legend is written only when the caption has non-blank content; as element text it
         // is HTML-encoded rather than attribute-encoded.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( sCaption)) )
         {
            context.WriteHtmlTextNl( "<legend>"+Html( sCaption)+"</legend>") ;
         }
      }

      public static void gx_group_end( IGxContext context )
      {
         // Closes the fieldset opened by gx_group_start.
         context.WriteHtmlTextNl( "</fieldset>") ;
      }

      public static void gx_label_ctrl( IGxContext context ,
                                        string sInternalName ,
                                        string sCaption ,
                                        int nVisible ,
                                        string sClass ,
                                        string sForCtrl )
      {
         // With a target control the caption becomes a label tied to it by the for attribute;
         // without one it is a plain span. The closing tag below is chosen by the same test, so
         // the pair always matches.
         context.WriteHtmlText( (String.IsNullOrEmpty(sForCtrl) ? "<span" : "<label for=\""+Attr( sForCtrl)+"\"")+(String.IsNullOrEmpty(sInternalName) ? "" : " id=\""+Attr( sInternalName)+"\"")) ;
         ClassAttribute( context, sClass);
         // A zero nVisible still writes the element, only adding display:none.
         context.WriteHtmlText( (nVisible==0 ? " style=\"display:none;\"" : "")+">"+Html( sCaption)) ;
         context.WriteHtmlText( (String.IsNullOrEmpty(sForCtrl) ? "</span>" : "</label>")) ;
      }

      public static void gx_single_line_edit( IGxContext context ,
                                              string sInternalName ,
                                              string sValue ,
                                              int nEnabled ,
                                              int nLength ,
                                              string sClass ,
                                              string sTags )
      {
         // id and name share one value. Trailing spaces of the value are dropped, and nLength sets
         // both the visible width and the maximum number of characters.
         context.WriteHtmlText( "<input type=\"text\" id=\""+Attr( sInternalName)+"\" name=\""+Attr( sInternalName)+"\" value=\""+Attr( StringUtil.RTrim( sValue))+"\" size=\""+nLength.ToString()+"\" maxlength=\""+nLength.ToString()+"\"") ;
         ClassAttribute( context, sClass);
         // A disabled edit is written readonly, not disabled, so by HTML rules its value is still
         // submitted with the form. sTags is appended as is.
         context.WriteHtmlText( (nEnabled==0 ? " readonly" : "")+(sTags ?? "")+"/>") ;
      }

      public static void gx_combobox_ctrl1( IGxContext context ,
                                            GXCombobox cmb ,
                                            string sInternalName ,
                                            string sValue ,
                                            int nEnabled ,
                                            string sClass ,
                                            string sEvent )
      {
         context.WriteHtmlText( "<select id=\""+Attr( sInternalName)+"\" name=\""+Attr( sInternalName)+"\"") ;
         ClassAttribute( context, sClass);
         // A disabled select is left out of form submission by HTML rules. The change handler is
         // added only when an event name is given.
         context.WriteHtmlText( (nEnabled==0 ? " disabled" : "")+(String.IsNullOrEmpty(sEvent) ? "" : " onchange=\""+Attr( OnEvent( sEvent))+"\"")+">") ;
         // Items run from 1 to ItemCount. An option is marked selected when its value equals
         // sValue after trailing spaces are dropped from both, so "A  " matches "A"; every
         // matching item gets the attribute.
         int i = 1;
         while ( i <= cmb.ItemCount )
         {
            context.WriteHtmlText( "<option value=\""+Attr( cmb.getItemValue(i))+"\""+(StringUtil.StrCmp(StringUtil.RTrim( cmb.getItemValue(i)), StringUtil.RTrim( sValue))==0 ? " selected" : "")+">"+Html( cmb.getItemText(i))+"</option>") ;
            i = (int)(i+1);
         }
         context.WriteHtmlText( "</select>") ;
      }

      public static void gx_checkbox_ctrl( IGxContext context ,
                                           string sInternalName ,
                                           bool bValue ,
                                           string sCheckedValue ,
                                           int nVisible ,
                                           int nEnabled ,
                                           string sClass )
      {
         // sCheckedValue is the value submitted when the box is checked; bValue only sets the
         // checked state. Unchecked or disabled boxes submit nothing.
         context.WriteHtmlText( "<input type=\"checkbox\" id=\""+Attr( sInternalName)+"\" name=\""+Attr( sInternalName)+"\" value=\""+Attr( sCheckedValue)+"\"") ;
         ClassAttribute( context, sClass);
         context.WriteHtmlText( (bValue ? " checked" : "")+(nEnabled==0 ? " disabled" : "")+(nVisible==0 ? " style=\"display:none;\"" : "")+"/>") ;
      }

      public static void gx_bitmap( IGxContext context ,
                                    string sInternalName ,
                                    string sImgUrl ,
                                    string sTooltip ,
                                    int nVisible ,
                                    string sClass ,
                                    string sEvent )
      {
         // An invisible bitmap writes nothing at all, whereas buttons and labels are still written
         // with display:none.
         if ( nVisible == 0 )
         {
            return  ;
         }
         // With a blank image URL the link shows the encoded tooltip text instead of an img
         // element. sContent is already encoded, so it is written without further encoding.
         string sContent = (String.IsNullOrEmpty(StringUtil.RTrim( sImgUrl)) ? Html( sTooltip) : "<img src=\""+Attr( sImgUrl)+"\" alt=\""+Attr( sTooltip)+"\"/>");
         context.WriteHtmlText( "<a href=\"#\" id=\""+Attr( sInternalName)+"\" title=\""+Attr( sTooltip)+"\"") ;
         ClassAttribute( context, sClass);
         // The click handler is attached even when the event name is empty.
         context.WriteHtmlText( " onclick=\""+Attr( OnEvent( sEvent))+"\">"+sContent+"</a>") ;
      }

      public static void gx_button_ctrl( IGxContext context ,
                                         string sInternalName ,
                                         string sCaption ,
                                         int nVisible ,
                                         string sClass ,
                                         string sEvent )
      {
         context.WriteHtmlText( "<input type=\"button\" id=\""+Attr( sInternalName)+"\" name=\""+Attr( sInternalName)+"\" value=\""+Attr( sCaption)+"\"") ;
         ClassAttribute( context, sClass);
         context.WriteHtmlText( (nVisible==0 ? " style=\"display:none;\"" : "")+" onclick=\""+Attr( OnEvent( sEvent))+"\"/>") ;
      }

      public static void gx_msg_list( IGxContext context ,
                                      string sCtrlName ,
                                      int nDisplayMode ,
                                      string sStyleString ,
                                      string sClassString ,
                                      string sCmpCtx ,
                                      string sInMasterPage )
      {
         // The container id is the component prefix followed by gxErrorViewer, so the prefix "MP"
         // gives "MPgxErrorViewer".
         context.WriteHtmlText( "<div id=\""+Attr( sCmpCtx+"gxErrorViewer")+"\"") ;
         ClassAttribute( context, sClassString);
         context.WriteHtmlText( ">") ;
         // Messages are read 1-based from the context's message list. Type 1 gets the error class,
         // any other type the warning class, and each is followed by a line break. An empty list
         // still writes the empty div.
         int i = 1;
         while ( i <= context.GX_msglist.getItemCount() )
         {
            context.WriteHtmlText( "<span"+(context.GX_msglist.getItemType(i)==1 ? " class=\"gx-error-message\"" : " class=\"gx-warning-message\"")+">"+Html( context.GX_msglist.getItemText(i))+"</span><br/>") ;
            i = (int)(i+1);
         }
         context.WriteHtmlTextNl( "</div>") ;
      }

      static string OnEvent( string sEvent )
      {
         // The event name is encoded for a single-quoted JavaScript string, and callers then
         // attribute-encode the whole call with Attr, so two layers of encoding apply. Because
         // this is a return statement, gxEvt's result decides whether the browser's default action
         // runs.
         return "return gxEvt('"+HttpUtility.JavaScriptStringEncode( sEvent)+"','','')" ;
      }

      static string Attr( string s )
      {
         // Null becomes empty text before encoding, so callers can pass null values.
         return HttpUtility.HtmlAttributeEncode( s ?? "") ;
      }

      static string Html( string s )
      {
         // Encodes for element text rather than attribute values; null becomes empty text.
         return HttpUtility.HtmlEncode( s ?? "") ;
      }

   }

}
