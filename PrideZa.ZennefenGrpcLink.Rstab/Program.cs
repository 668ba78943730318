// The link executable of RSTAB: RSTAB starts it (the Model Coordinator with "<pid> MC <mcId>").
using PrideZa.ZennefenGrpcLink.Start;
using PrideZa.ZennefenLinkContracts;

return LinkStart.Run(ZennefenProduct.Rstab, args);
