/*
 * Shortens a file's base name to a stored maximum length, keeping either its start or its end.
 * Apply reads the name from the AudioFile, cuts it, writes it back, and reports Changed only when
 * the text differs. The two settings are loaded from an IniFile named by the type name under the
 * section the constructor sets, written back by SaveSettings and ResetDefaults, and also carried
 * in the §-separated line that Serialize builds and Deserialize reads.
 */
using System;
using System.Windows.Forms;

public sealed class TruncateFilter : OptionsBase
{
    /// <summary>
    /// A value of zero empties the name, and any value at or above the name's length leaves the
    /// name whole.
    /// </summary>
    private int maxLength;
    private CommonTypes.TrimSide truncateSide;

    #region constructors 

    /// <summary>
    /// The section must be set before LoadSettings runs, because loading reads its keys from
    /// GetSection().
    /// </summary>
    public TruncateFilter( string atype )
    {
        base.SetKind( CommonTypes.EntryKind.Truncate );
        base.SetCaption( ResourceStrings.GetString( -959914326 ) );
        base.SetSection( ResourceStrings.GetString( -959914308 ) );
        base.SetEnabled( true );
        // The type name names the IniFile that LoadSettings opens, so it must also be set before
        // the call below.
        base.SetTypeName( atype );

        this.LoadSettings();
    }
    #endregion

    #region overrides
    public override CommonTypes.ApplyResult Apply( AudioFile file, int index, bool preview, ref int first, ref int second, 
        ref string[] values, ref string error, AppContext context )
    {
        string thisFilename= file.BaseName();
        string tempFilename = thisFilename;

        try
        {
            if( 0 == this.MaxLength() )
            {
                tempFilename = String.Empty;
            }
            else if( this.MaxLength() < tempFilename.Length )
            {
                // For "abcdef" and MaxLength 3, Right keeps the last three characters, "def",
                // while Left keeps the first three, "abc". A negative MaxLength also passes the
                // test above and makes Substring throw, which the catch turns into Unchanged.
                if( this.TruncateSide() == CommonTypes.TrimSide.Right )
                {
                    tempFilename= tempFilename.Substring( tempFilename.Length - this.MaxLength() );
                }
                else
                {
                    tempFilename= tempFilename.Substring( 0, this.MaxLength() );
                }
            }

            // The name is written back even when nothing was cut.
            file.BaseName( tempFilename );    

        } 
        catch( System.Exception e )
        {
            // When an exception occurs the name is not written, and the message is returned
            // through the error argument.
            error = e.Message;
            return CommonTypes.ApplyResult.Unchanged;
        }

        // The result is Changed only when the text differs from the original name.
        if( thisFilename.CompareTo( tempFilename ) == 0 )
        {
            return CommonTypes.ApplyResult.Unchanged;
        }

        return CommonTypes.ApplyResult.Changed;
    }

    public override global::System.Windows.Forms.Control CreateEditor( AppContext context, global::System.Windows.Forms.ListView listView )
    {
        return new EditorControl( this, context, listView );
    }

    public override bool ResetDefaults()
    {
        // These are the same values that LoadSettings and Deserialize fall back to when a value
        // will not parse.
        this.SetMaxLength( 1 );
        this.SetTruncateSide( CommonTypes.TrimSide.Left );
        this.SaveSettings();

        return true;
    }

    public override bool LoadSettings()
    {
        string value= string.Empty;

        IniFile reg= new IniFile( this.GetTypeName() );

        value= reg.ReadValue( this.GetSection(), ResourceStrings.GetString( -959914354 ) );

        try
        {
            // A missing or non-numeric value makes Parse throw, and the fallback of 1 is used
            // instead.
            this.SetMaxLength( System.Int32.Parse( value ) ); 
        }
        catch( System.Exception )
        {
            this.SetMaxLength( 1 );
        }

        value= reg.ReadValue( this.GetSection(), ResourceStrings.GetString( -959914342 ) );
        try
        {
            this.SetTruncateSide( (CommonTypes.TrimSide)System.Int32.Parse( value ) ); 
        }
        catch( System.Exception )
        {
            this.SetTruncateSide( CommonTypes.TrimSide.Left );
        }

        return true;
    }

    public override bool SaveSettings()
    {
        IniFile reg= new IniFile( this.GetTypeName() );
        // It writes the same two key names that LoadSettings reads, with the side stored as an
        // int, so saving and then loading returns the same values.
        reg.WriteValue( this.GetSection(), ResourceStrings.GetString( -959914354 ), 
            String.Format( ResourceStrings.GetString( -959915680 ), this.MaxLength() ) );

        reg.WriteValue( this.GetSection(), ResourceStrings.GetString( -959914342 ), 
            String.Format( ResourceStrings.GetString( -959915680 ), (int)this.TruncateSide() ) );
        
        return true;
    }

    public override string Serialize()
    {
        string ret= string.Empty;
        ret= base.Serialize();

        // The base's fields come first, followed by the max length and the side as an int, and
        // Deserialize reads these two at skip and skip+1.
        ret= String.Format( ResourceStrings.GetString( -959915660 ), 
            ret, this.MaxLength(), (int)this.TruncateSide() );

        return ret;
    }

    public override void Deserialize( string input )
    {
        int skip= 0;

        // RemoveEmptyEntries drops empty fields, so the indexes below count only fields that are
        // not empty.
        string[] ins= input.Split( new char[1] {'§'}, System.StringSplitOptions.RemoveEmptyEntries ); 

        #region parse ins
        base.Deserialize( input );

        // Index 2 skips the switch and the section that the base Serialize writes.
        skip= 2;

        if( ins[skip] != null )
        {
            try
            {
                this.SetMaxLength( System.Int32.Parse( ins[skip].Trim() ) ); 
            }
            catch( System.Exception )
            {
                this.SetMaxLength( 1 );
            }
        }                

        if( ins[skip+1] != null )
        {
            try
            {
                this.SetTruncateSide( (CommonTypes.TrimSide)System.Int32.Parse( ins[skip+1].Trim() ) ); 
            }
            catch( System.Exception )
            {
                this.SetTruncateSide( CommonTypes.TrimSide.Left );
            }
        }
        #endregion
    }
    #endregion

    public int MaxLength()
    {
        return this.maxLength;
    }

    public void SetMaxLength( int apad )
    {
        this.maxLength= apad;
    }

    public CommonTypes.TrimSide TruncateSide()
    {
        return this.truncateSide;
    }

    public void SetTruncateSide( CommonTypes.TrimSide aori )
    {
        this.truncateSide= aori;
    }
}
