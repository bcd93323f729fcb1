using UnityEngine;
[System.Serializable]
public class Selective_cols_rows_playing_spriteSheet : MonoBehaviour
 {
    public int colCount = 4;
    public int rowCount = 4;
    //Here goes the Animation informations
    public int rowNumber;
    public int colNumber;
    public int totalCells = 4;
    public int fps =10;
    public Vector2 offset;
   
    public virtual void  Update (){
    	SetSpriteAnimation(colCount,rowCount, rowNumber,colNumber,totalCells,fps);
      	
	}
	
	/// <summary>
	/// The cell is picked from a block starting at (colNumber, rowNumber). totalCells and colCount
	/// must be non-zero.
	/// </summary>
	public virtual void  SetSpriteAnimation ( int colCount ,   int rowCount ,   int rowNumber ,   int colNumber ,    int totalCells , int fps  ){
    
        // Example: at fps 10 and 2.35 s, index is 23, and 23 % 4 gives cell 3.
        int index = (int)  (  Time.time * fps );
        //Repeat when exhausting all cells
        index = index % totalCells;
        
       
        // Size of every cell
        Vector2 size = new Vector2 (1.0f / colCount , 1.0f / rowCount ); 
        
        // split into horizontal and vertical index
        int uIndex =index % colCount ;
        // With colCount 4, cell 3 gives uIndex 3 and vIndex 0.
        int vIndex =index / colCount ; 
    
        // build offset
        // v coordinate is the bottom of the image in opengl so we need to invert.
         offset = new Vector2 (( uIndex  + colNumber ) * size.x , 1.0f - size.y - ( vIndex  + rowNumber  )  * size.y );
         renderer.material.SetTextureOffset("_MainTex", offset );
         renderer.material.SetTextureScale ( "_MainTex" ,  size  );
   
	}
	
	 
	
	
	public virtual void  Main (){}
}
