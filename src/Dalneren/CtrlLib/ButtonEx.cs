using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.Dalneren.CtrlLib
{
	/// <summary>
	/// ButtonEx으로 사용자가 표시되는 방법을 정의 할 수 있습니다. 마우스 포인터가 컨트롤 위에있을 때 BackgroundImage 속성을 변경하여 사용자에게 시각적 피드백을 제공 할 수 있습니다.
	/// 
	/// 참고: 배경 이미지의 영역을 강조하려면 일반적으로 컨트롤 위에있을 때 컨트롤의 FlatAppearance.BorderColor 속성을 변경하십시오.
	/// 컨트롤의 FlatStyle 속성을 FlatStyle.Flat으로 설정하여 플랫 모양을 정의하면 시각적 피드백을 제공하기 위해 배경색, 테두리 색상 및 이미지 중 하나를 사용할 수 있습니다.
	/// </summary>
	public class ButtonEx : Button
	{
		//컨트롤의 FlatStyle 속성을 FlatStyle.Flat으로 설정하여 플랫 모양을 정의하면
		//시각적 피드백을 제공하기 위해 배경색, 테두리 색상 및 이미지 중 하나를 사용할 수 있습니다.

		private Image pubEnterImage = null;    //마우스가 버튼에 들어왔을때 이미지
		private Image pubLeaveImage = null;		//마우스가 버튼에서 나갔을때 이미지

		public ButtonEx(): base()
		{
	      //이벤트    
         this.MouseEnter += new EventHandler(button_MouseEnter);
         this.MouseLeave += new EventHandler(button_MouseLeave);
			//버튼 설정
			this.BackgroundImageLayout = ImageLayout.Stretch;
         this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         // With Flat style, a zero border width removes the border entirely.
         this.FlatAppearance.BorderSize = 0;
			this.Cursor = Cursors.Hand;
			// Always null here, since no image can be set before the constructor runs; the
			// background stays empty until LeaveImage is assigned.
			this.BackgroundImage = this.LeaveImage;	
		}


		/// <summary>
		/// 마우스가 올라왔을 때 버튼의 이미지를 가져오거나 설정합니다.
		/// </summary>
		public Image EnterImage
		{
			get
			{
				return pubEnterImage;
			}

			set
			{
				pubEnterImage = value;
			}
		}


		/// <summary>
		/// ButtonEx에서 이미지를 가져오거나 설정합니다.
		/// </summary>
		public Image LeaveImage
		{
			get
			{
				return pubLeaveImage;
			}

			set
			{
				pubLeaveImage = value;
				// Shows the new leave image at once, so it appears without waiting for a mouse
				// event. Setting EnterImage has no such effect; it only shows on the next
				// MouseEnter.
				this.BackgroundImage = value;
			}
		}


      #region 사용자 정의
      private void button_MouseEnter(object sender, EventArgs e)
      {
         // A null EnterImage clears the background while the pointer is over the button.
         this.BackgroundImage = pubEnterImage;
      }

      private void button_MouseLeave(object sender, EventArgs e)
      {
         this.BackgroundImage = pubLeaveImage;
      }
      #endregion 
   }
}
